/*
 * Holds one selectable person row bound through Cheeseknife. A tap on the row and a tap on the
 * checkbox both end in a single RecommendClicked carrying the position and the new checked state.
 */
using System;
using Android.Widget;
using Android.Support.V7.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;
using Android.Views;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Recommend
{
    public class RecommendToUserViewHolder : RecyclerView.ViewHolder
    {
        #region Attributes
        [BindView(Resource.Id.recommendPeopleName)]
        public TextView Name;
        [BindView(Resource.Id.recommendPeopleGrade)]
        public TextView Grade;
        [BindView(Resource.Id.recommendPeopleImage)]
        public RoundedImageView Image;
        [BindView(Resource.Id.recommendCheckbox)]
        public CheckBox Check;
        [BindView(Resource.Id.bottomLine)]
        public View BottomLine;

        #endregion

        public RecommendToUserViewHolder(View itemView) : base(itemView)
        {
            Cheeseknife.Bind(this, ItemView);

            ItemView.Click += ItemView_Click;
            // Subscribed after Bind, because Check is null until Cheeseknife fills it.
            Check.CheckedChange += Checked_Change;
        }

        private void Checked_Change(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            RecommendClicked?.Invoke(AdapterPosition, e.IsChecked);
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChange, which reports the change. A binder setting
            // Check.Checked also raises RecommendClicked whenever the value changes.
            Check.Checked = !Check.Checked;
        }

        public delegate void RecommendClickedHandler(int position, bool isChecked);
        public event RecommendClickedHandler RecommendClicked;
    }
}
