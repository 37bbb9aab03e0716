/*
 * Holds one check-in row built on RowFeedbackComponent and turns a tap anywhere on the row into
 * CheckinClicked with the adapter position, which RecyclerView reports as NoPosition (-1) when the
 * row is not currently bound.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Components;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Development
{
    class DevelopmentCheckinViewHolder : RecyclerView.ViewHolder
    {
        #region Attributes
        public RowFeedbackComponent RowComponent;
        #endregion

        public DevelopmentCheckinViewHolder(View itemView) : base(itemView)
        {
            RowComponent = ItemView.FindViewById<RowFeedbackComponent>(Resource.Id.rowDevelopmentCheckinComponent);

            ItemView.Click += ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            CheckinClicked?.Invoke(AdapterPosition);
        }

        public delegate void CheckinClickedHandler(int position);
        public event CheckinClickedHandler CheckinClicked;
    }
}
