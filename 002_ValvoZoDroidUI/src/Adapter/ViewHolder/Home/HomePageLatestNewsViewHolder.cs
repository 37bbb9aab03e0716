/*
 * Holds one latest-news card whose title, date, summary, image and mask fields Cheeseknife fills
 * from their BindView ids, and raises NewsClicked with the adapter position when the card is
 * tapped.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Home
{
    public class HomePageLatestNewsViewHolder : RecyclerView.ViewHolder
    {
        [BindView(Resource.Id.latestNewsTitle)]
        public TextView Title;
        [BindView(Resource.Id.latestNewsDate)]
        public TextView Date;
        [BindView(Resource.Id.latestNewsSummary)]
        public TextView Summary;
        [BindView(Resource.Id.latestNewsImage)]
        public ImageView Image;
        [BindView(Resource.Id.latestNewsMask)]
        public ImageView Mask;

        public HomePageLatestNewsViewHolder(View itemView) : base(itemView)
        {
            // Must run before the fields are used; until it does, they are null.
            Cheeseknife.Bind(this, ItemView);
            ItemView.Click += ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            NewsClicked?.Invoke(AdapterPosition);
        }

        public delegate void NewsClickedHandler(int position);
        public event NewsClickedHandler NewsClicked;
    }
}
