/*
 * Holds a month label and a year label for one row, and reports a tap on the row as DateClicked
 * with the adapter position.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder
{
    public class MonthYearViewHolder : RecyclerView.ViewHolder
    {
        public TextView MonthTV;
        public TextView YearTV;

        public MonthYearViewHolder(View itemView) : base(itemView)
        {
            MonthTV = ItemView.FindViewById<TextView>(Resource.Id.month_tv);
            YearTV = ItemView.FindViewById<TextView>(Resource.Id.year_tv);

            ItemView.Click += ItemView_Click;
        }

        public delegate void DateClickedHandler(int position);
        public event DateClickedHandler DateClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            // AdapterPosition is passed on unchanged with no -1 check, so subscribers receive
            // whatever value RecyclerView reports at tap time.
            DateClicked?.Invoke(AdapterPosition);
        }
    }
}
