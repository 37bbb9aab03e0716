/*
 * Holds one objective row, exposing its personalized, type, title and description text views for
 * binding and raising ObjectiveClicked with the adapter position on any tap of the row. The
 * position can be NoPosition (-1) while the adapter has pending updates, so handlers need to check
 * it before indexing.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback
{
    public class FeedbackObjectiveViewHolder : RecyclerView.ViewHolder
    {
        #region Attributes
        public TextView PersonalizedTV;
        public TextView TypeTV;
        public TextView TitleTV;
        public TextView DescriptionTV;

        #endregion

        public FeedbackObjectiveViewHolder(View itemView) : base(itemView)
        {
            PersonalizedTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackObjectivePersonalized);
            TypeTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackObjectiveType);
            TitleTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackObjectiveTitle);
            DescriptionTV = ItemView.FindViewById<TextView>(Resource.Id.feedbackObjectiveDescription);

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
