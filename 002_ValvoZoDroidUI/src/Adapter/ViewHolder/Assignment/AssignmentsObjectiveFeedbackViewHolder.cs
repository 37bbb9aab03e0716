/*
 * Caches the views of one objective feedback row and raises FeedbackClicked with the row's adapter
 * position when the row is tapped.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Assignment
{
    public class AssignmentsObjectiveFeedbackViewHolder : RecyclerView.ViewHolder
    {
        public TextView Name;
        public TextView Role;
        public TextView Description;
        public TextView Date;
        public RoundedImageView Image;

        public event AssignmentsObjectiveFeedbackViewHolder.FeedbackClickedHandler FeedbackClicked; 
        public delegate void FeedbackClickedHandler(int position);

        public AssignmentsObjectiveFeedbackViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_details_objective_feedback_name_tv);
            Role = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_details_objective_feedback_role_tv);
            Description = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_details_objective_feedback_description_tv);
            Date = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_details_objective_feedback_date_tv);
            Image = ItemView.FindViewById<RoundedImageView>(Resource.Id.item_assignments_details_objective_feedback_sriv);

           // The handler reads only AdapterPosition, so each click reports the index that is
           // current at tap time.
           this.ItemView.Click += this.ItemView_Click;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // No -1 check is made here, so the position passed on can be -1
            // (RecyclerView.NoPosition) when the row has no current adapter position. A subscriber
            // that indexes a list with it has to handle that value.
            this.FeedbackClicked?.Invoke(this.AdapterPosition);
        }
    }
}
