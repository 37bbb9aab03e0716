/*
 * Holds one project suggestion row: a bigramme text with its container and rounded background
 * image, the project code and name, and a divider. A tap anywhere on the row raises ProjectClicked
 * with the adapter position, which the owner resolves to an item.
 */
using System;
using Android.App;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Shared.Utils.Extensions;
using Com.Github.Siyamed.Shapeimageview;
using Java.Lang;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Suggestion
{
    public class SuggestionProjectViewHolder : RecyclerView.ViewHolder
    {
        public TextView BigrammeText { get; private set; }
        public TextView ProjectCode { get; private set; }
        public TextView ProjectName { get; private set; }
        public ConstraintLayout BigrammeContainer { get; private set; }
        public RoundedImageView BigrammeBackgroundImage { get; private set; }
        public View BottomLine { get; private set; }

        public SuggestionProjectViewHolder(View itemView) : base(itemView)
        {
            BigrammeText = ItemView.FindViewById<TextView>(Resource.Id.suggestion_item_project_bigramme);
            ProjectCode = ItemView.FindViewById<TextView>(Resource.Id.suggestion_item_project_code);
            ProjectName = ItemView.FindViewById<TextView>(Resource.Id.suggestion_item_project_name);
            BigrammeContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.bigramme_container);
            BigrammeBackgroundImage = ItemView.FindViewById<RoundedImageView>(Resource.Id.suggestion_item_project_bigramme_image);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_project_bottom_line);
            // The handler is attached to the whole item view, so a tap on any child that does not
            // handle clicks itself also counts as a row tap.
            itemView.Click += ItemView_Click;
        }

        public delegate void ProjectClickedHandler(int position);
        public event ProjectClickedHandler ProjectClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            // AdapterPosition is forwarded as read when the tap happens, with no -1 check.
            ProjectClicked?.Invoke(AdapterPosition);
        }
    }
}
