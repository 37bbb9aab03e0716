/*
 * Holds the views of one search result row, with an image, type badge, title, date and summary. It
 * raises two events: SearchResultClicked for a tap on the row and SearchResultBadgeClicked for a
 * tap on the badge, which also passes the holder itself. Views are filled by attribute binding in
 * the constructor.
 */
using System;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Search
{
    public class SearchResultViewHolder : RecyclerView.ViewHolder
    {
        [BindView(Resource.Id.item_search_image_iv)]
        public RoundedImageView MainImage { get; private set; }

        [BindView(Resource.Id.item_search_asset_type_image_badge_iv)]
        public ImageView Badge { get; private set; }

        [BindView(Resource.Id.item_search_asset_type_image_iv)]
        public ImageView TypeImage { get; private set; }

        [BindView(Resource.Id.item_search_asset_type_cl)]
        public ConstraintLayout TypeContainer { get; private set; }

        [BindView(Resource.Id.item_search_title_tv)]
        public TextView Title { get; private set; }

        [BindView(Resource.Id.item_search_date_tv)]
        public TextView Date { get; private set; }

        [BindView(Resource.Id.item_search_description_tv)]
        public TextView Summary { get; private set; }

        [BindView(Resource.Id.item_search_asset_type_text_tv)]
        public TextView Type { get; private set; }

        [BindView(Resource.Id.item_search_line)]
        public View BottomLine { get; private set; }

        public event SearchResultViewHolder.SearchResultClickedHandler SearchResultClicked; 
        public delegate void SearchResultClickedHandler(int position);

        public event SearchResultViewHolder.SearchResultBadgeClickedHandler SearchResultBadgeClicked; 
        /// <summary>
        /// Passing the holder lets a subscriber reach this row's views directly instead of looking
        /// the holder up by position.
        /// </summary>
        public delegate void SearchResultBadgeClickedHandler(int position, SearchResultViewHolder holder);

        public SearchResultViewHolder(View itemView) : base(itemView)
        {
            Cheeseknife.Bind(this, this.ItemView);

            // Badge must already be bound here. A view with its own click listener consumes its
            // taps, so a badge tap raises SearchResultBadgeClicked rather than
            // SearchResultClicked.
            this.Badge.Click += this.Badge_Click;
            itemView.Click += this.ItemView_Click;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // The position is passed on without a -1 check.
            this.SearchResultClicked?.Invoke(this.AdapterPosition);
        }


        private void Badge_Click(object sender, EventArgs e)
        {
            // The holder reference is the live one, so it can already be showing another item if
            // the row is rebound before the subscriber uses it.
            this.SearchResultBadgeClicked?.Invoke(this.AdapterPosition, this);
        }
    }
}
