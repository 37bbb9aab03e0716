/*
 * Wraps RowFeedbackComponent for one feedback row and turns its interactions into position-based
 * events: row taps, the decline and give buttons, and checkbox changes. IsAttachItem switches the
 * row into a selectable mode in which the checkbox container shows and a row tap also toggles the
 * checkbox.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using ValvoZo.Droid.UI.Components;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback
{
    public class FeedbackViewHolder : RecyclerView.ViewHolder
    {
        #region Fields
        private bool _isAttachItem;
        #endregion

        #region Attributes
        public RowFeedbackComponent RowFeedbackComponent;
        #endregion

        #region Properties
        /// <summary>
        /// Only changes the checkbox container's visibility. The checkbox keeps its checked state,
        /// so on a recycled holder the binder may need to reset it.
        /// </summary>
        public bool IsAttachItem
        {
            get => _isAttachItem;
            set
            {
                _isAttachItem = value;

                RowFeedbackComponent.CheckBoxContainer.Visibility = _isAttachItem ? ViewStates.Visible : ViewStates.Gone;
            }
        }
        #endregion

        public FeedbackViewHolder(View itemView) : base(itemView)
        {
            RowFeedbackComponent = ItemView.FindViewById<RowFeedbackComponent>(Resource.Id.rowFeedbackComponent);

            ItemView.Click += ItemView_Click;
            RowFeedbackComponent.DeclineButtonClicked += DeclineButton_Click;
            RowFeedbackComponent.GiveButtonClicked += GiveButton_Click;
            RowFeedbackComponent.CheckBox.CheckedChange += CheckedChange;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            FeedbackClicked?.Invoke(AdapterPosition);

            // FeedbackClicked fires first, and the toggle then raises CheckedChange, so in attach
            // mode handlers see FeedbackClicked before CheckedChanged for the same tap.
            if (IsAttachItem)
            {
                RowFeedbackComponent.CheckBox.Checked = !RowFeedbackComponent.CheckBox.Checked;
            }
        }

        private void CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Raised for any change to the checkbox, including one made by the binder setting
            // Checked, not only for user taps.
            CheckedChanged?.Invoke(AdapterPosition, e.IsChecked);
        }

        private void DeclineButton_Click()
        {
            DeclineButtonClicked?.Invoke(AdapterPosition);
        }

        private void GiveButton_Click()
        {
            GiveButtonClicked?.Invoke(AdapterPosition);
        }

        public delegate void FeedbackClickedHandler(int position);
        public event FeedbackClickedHandler FeedbackClicked;

        public delegate void DeclineButtonClickedHandler(int position);
        public event DeclineButtonClickedHandler DeclineButtonClicked;

        public delegate void GiveButtonClickedHandler(int position);
        public event GiveButtonClickedHandler GiveButtonClicked;

        public delegate void CheckedChangedHandler(int position, bool isChecked);
        public event CheckedChangedHandler CheckedChanged;
    }
}
