/*
 * Holds one user suggestion row with a name, email, rounded profile image and divider, and raises
 * UserClicked with the adapter position when the row is tapped. All lookups run once per holder,
 * so binding only has to set values.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;
using Java.Lang;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Suggestion
{
    public class SuggestionUserViewHolder : RecyclerView.ViewHolder
    {
        public TextView UserName { get; private set; }
        public TextView UserEmail { get; private set; }
        public RoundedImageView UserImage { get; private set; }
        public View BottomLine { get; private set; }

        public SuggestionUserViewHolder(View itemView) : base(itemView)
        {
            UserName = ItemView.FindViewById<TextView>(Resource.Id.suggestion_item_user_name);
            UserEmail = ItemView.FindViewById<TextView>(Resource.Id.suggestion_item_user_email);
            UserImage = ItemView.FindViewById<RoundedImageView>(Resource.Id.suggestion_item_user_profile_image);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_user_bottom_line);
            // The handler is subscribed on the inflated item view once per holder, so a recycled
            // holder keeps a single handler.
            itemView.Click += ItemView_Click;
        }

        public delegate void UserClickedHandler(int position);
        public event UserClickedHandler UserClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            UserClicked?.Invoke(AdapterPosition);
        }
    }
}
