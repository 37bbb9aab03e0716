/*
 * Holds the title, location and date views of a job row, and reports a row tap as JobClicked with
 * the adapter position.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.External
{
    public class JobViewHolder : RecyclerView.ViewHolder
    {
        public TextView JobName { get; private set; }
        public TextView Location { get; private set; }
        public TextView Date { get; private set; }

        public JobViewHolder(View jobView) : base(jobView)
        {
            ItemView.Click += ItemView_Click;

            JobName = ItemView.FindViewById<TextView>(Resource.Id.external_job_name);
            Location = ItemView.FindViewById<TextView>(Resource.Id.external_job_location);
            Date = ItemView.FindViewById<TextView>(Resource.Id.external_job_date);
        }

        public delegate void JobClickedHandler(int position);
        public event JobClickedHandler JobClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            // -1 is RecyclerView's no-position value, seen while the holder is being removed or
            // before it is laid out. Such taps are dropped so the adapter never indexes with that
            // value.
            if (AdapterPosition != -1)
            {
                JobClicked?.Invoke(AdapterPosition);
            }
        }
    }
}
