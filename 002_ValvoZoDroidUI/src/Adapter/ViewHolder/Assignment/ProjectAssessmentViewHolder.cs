/*
 * Keeps the views of one assessment row, including the emitter container that the adapter hides in
 * team view. Tapping the row raises AssessmentClicked with the row's adapter position.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Assignment
{
    public class ProjectAssessmentViewHolder : RecyclerView.ViewHolder
    {

        public TextView Description;
        public TextView Date;
        public ImageView EmitterImage;
        public TextView EmitterName;
        public View BottomLine;
        /// <summary>
        /// This wrapper around the emitter image and name lets the adapter hide both with one
        /// visibility change.
        /// </summary>
        public LinearLayout EmitterContainer;

        public ProjectAssessmentViewHolder(View itemView) : base(itemView)
        {
            Description = ItemView.FindViewById<TextView>(Resource.Id.assignment_assessment_description);
            Date = ItemView.FindViewById<TextView>(Resource.Id.assignment_assessment_date);
            EmitterImage = ItemView.FindViewById<ImageView>(Resource.Id.assignment_asessment_emitter);
            EmitterName = ItemView.FindViewById<TextView>(Resource.Id.assignment_assessment_emitter_name);
            EmitterContainer = ItemView.FindViewById<LinearLayout>(Resource.Id.assignment_assessment_emitter_container);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_assessment_bottom_line);           

            // The handler is attached to the whole row view, so a tap on any child that does not
            // handle clicks itself counts as a row tap.
            itemView.Click += ItemView_Click;
        }

        public delegate void AssessmentClickedHandler(int position);
        public event AssessmentClickedHandler AssessmentClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            AssessmentClicked?.Invoke(AdapterPosition);
        }
    }
}
