/*
 * Caches the title, date, image and separator views of one playlist detail row and raises
 * LearningClicked with the row's adapter position when the row is tapped.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.SavedDocument
{ 
    public class LearningPlaylistDetailViewHolder : RecyclerView.ViewHolder
    {
        public TextView Title;
        public TextView Date;
        public RoundedImageView Image;
        public View BottomLine;

        public event LearningPlaylistDetailViewHolder.LearningClickedHandler LearningClicked; 
        public delegate void LearningClickedHandler(int position);

        /// <summary>
        /// The lookups run once per holder. A recycled holder keeps the same view references and
        /// gets only new content from the adapter.
        /// </summary>
        public LearningPlaylistDetailViewHolder(View itemView) : base(itemView)
        {
            Title = ItemView.FindViewById<TextView>(Resource.Id.item_saved_document_playlist_title_tv);
            Date = ItemView.FindViewById<TextView>(Resource.Id.item_saved_document_playlist_date_tv);
            Image = ItemView.FindViewById<RoundedImageView>(Resource.Id.item_detail_playlist_sriv);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_detail_playlist_line);

            this.ItemView.Click += ItemView_Click;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // The position is passed through without a -1 check.
            this.LearningClicked?.Invoke(this.AdapterPosition);
        }
    }
}
