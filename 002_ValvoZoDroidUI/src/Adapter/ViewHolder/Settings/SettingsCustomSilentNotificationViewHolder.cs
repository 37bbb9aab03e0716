/*
 * Holds one custom silent-notification row with a checkbox, a remove link and start and end date
 * labels. Unchecking the box and tapping the remove link both raise RemoveClicked with the row's
 * adapter position, so the owner handles them as a single removal action. The static labels are
 * translated once, when the holder is built.
 */
using System;
using ValvoZo.Droid.Utils;

using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Settings
{
    public class SettingsCustomSilentNotificationViewHolder : RecyclerView.ViewHolder
    {
        public CheckBox CbCustom { get; private set; }
        public TextView CbCustomLabel { get; private set; }
        public TextView RemoveCustom { get; private set; }
        public TextView StartDate { get; private set; }
        public TextView EndDate { get; private set; }

        public SettingsCustomSilentNotificationViewHolder(View itemView) : base(itemView)
        {
            CbCustom = ItemView.FindViewById<CheckBox>(Resource.Id.cb_custom);
            // Checked is set before the handler is attached, so this initial value does not raise
            // RemoveClicked.
            CbCustom.Checked = true;
            CbCustom.CheckedChange += CbCustom_CheckedChange;

            CbCustomLabel = ItemView.FindViewById<TextView>(Resource.Id.cb_custom_label);
            RemoveCustom = ItemView.FindViewById<TextView>(Resource.Id.remove_custom);
            StartDate = ItemView.FindViewById<TextView>(Resource.Id.start_date);
            EndDate = ItemView.FindViewById<TextView>(Resource.Id.end_date);

            RemoveCustom.Click += RemoveCustom_Clicked;

            SetTranslation();
        }

        public delegate void ClickedHandler(int position);
        public event ClickedHandler RemoveClicked;

        private void CbCustom_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Only a change to unchecked acts; checking the box again raises nothing.
            if (!e.IsChecked)
            {
                RemoveClicked?.Invoke(AdapterPosition);
            }
        }

        private void RemoveCustom_Clicked(object sender, EventArgs e)
        {
            RemoveClicked?.Invoke(AdapterPosition);
        }

        private void SetTranslation()
        {
            // Both texts are the same on every row, so they are set here rather than at bind time.
            CbCustomLabel.Text = Translation.Instance.Translations["ADD_CUSTOM"];
            RemoveCustom.Text = Translation.Instance.Translations["REMOVE_CUSTOM"];
        }
    }
}
