/*
 * Caches the title, description, date, category and image views of a news row, and raises
 * NewsClicked with the adapter position when the row is tapped. The click handler is attached
 * before the lookups; the order does not matter because the handler only reads AdapterPosition.
 */
using System;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.External
{
    public class NewsViewHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; private set; }
        public TextView Description { get; private set; }
        public TextView Date { get; private set; }
        public TextView Category { get; private set; }
        public ImageView Image { get; private set; }

        public NewsViewHolder(View productView) : base(productView)
        {
            ItemView.Click += ItemView_Click;

            Title = ItemView.FindViewById<TextView>(Resource.Id.external_news_title);
            Description = ItemView.FindViewById<TextView>(Resource.Id.external_news_description);
            Date = ItemView.FindViewById<TextView>(Resource.Id.external_news_date);
            Category = ItemView.FindViewById<TextView>(Resource.Id.external_news_category);
            Image = ItemView.FindViewById<ImageView>(Resource.Id.external_news_image);
        }

        public delegate void NewsClickedHandler(int position);
        public event NewsClickedHandler NewsClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            // The -1 no-position value is skipped, so a tap during removal or relayout raises
            // nothing.
            if (AdapterPosition != -1)
            {
                NewsClicked?.Invoke(AdapterPosition);
            }
        }
    }
}
