/*
 * Holds one objective row tied to a project. It exposes the user name, title, description, rounded
 * project image and bigramme text views for the binder to fill, and raises ObjectiveClicked with
 * the adapter position whenever the row is tapped. The views are found once at creation and reused
 * as the row is recycled, so a binder has to reset every view it may have changed for an earlier
 * item.
 */
using System;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;
using Plugin.CurrentActivity;
using Android.Support.V7.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback
{
    public class FeedbackProjectObjectiveViewHolder : RecyclerView.ViewHolder
    {
        #region Attributes
        public TextView NameTV;
        public TextView TitleTV;
        public TextView DescriptionTV;
        public RoundedImageView Image;
        public TextView BigrammeProjectTV;
        #endregion

        public FeedbackProjectObjectiveViewHolder(View itemView) : base(itemView)
        {
            NameTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackProjectObjectiveUserName);
            TitleTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackProjectObjectiveTitle);
            DescriptionTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackProjectObjectiveDescription);
            Image = ItemView.FindViewById<RoundedImageView>(Resource.Id.feedbackProjectObjectiveIcon);
            BigrammeProjectTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackProjectObjectiveBigramme);

            ItemView.Click += ItemView_Click;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            ObjectiveClicked?.Invoke(AdapterPosition);
        }

        public delegate void ObjectiveClickedHandler(int position);
        public event ObjectiveClickedHandler ObjectiveClicked;
    }
}
