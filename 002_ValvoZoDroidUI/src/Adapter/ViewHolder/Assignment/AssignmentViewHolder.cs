/*
 * Holds the views of one assignment row so the adapter can fill them without repeated lookups. A
 * tap anywhere on the row becomes an AssignmentClicked event carrying the row's adapter position,
 * which the adapter maps back to an assignment.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Assignment
{
    public class AssignmentViewHolder : RecyclerView.ViewHolder
    {
        public TextView Name;
        public TextView ProjectCode;
        public View BottomLine;
        public TextView NumberOfAssessments;
        public TextView NumberOfObjectives;
        public TextView ProjectBigramme;
        public TextView ProjectManager;
        public LinearLayout AssessmentsContainer;
        public LinearLayout ObjectivesContainer;

        public AssignmentViewHolder(View itemView) : base(itemView)
        {
            // Every lookup runs once, at construction, against the inflated assignment_item
            // layout; an id missing from that layout leaves its field null until binding touches
            // it.
            Name = ItemView.FindViewById<TextView>(Resource.Id.item_assignement_name);
            ProjectCode = ItemView.FindViewById<TextView>(Resource.Id.item_assignement_projectcode);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_assignment_bottom_line);
            NumberOfAssessments = ItemView.FindViewById<TextView>(Resource.Id.item_assignement_assessments);
            NumberOfObjectives = ItemView.FindViewById<TextView>(Resource.Id.item_assignment_objectives);
            ProjectBigramme = ItemView.FindViewById<TextView>(Resource.Id.item_assignment_bigramme);
            AssessmentsContainer = ItemView.FindViewById<LinearLayout>(Resource.Id.item_assignment_assessment_container);
            ObjectivesContainer = ItemView.FindViewById<LinearLayout>(Resource.Id.item_assignment_objectives_container);
            ProjectManager = ItemView.FindViewById<TextView>(Resource.Id.item_assignment_project_manager);

            itemView.Click += ItemView_Click;
        }

        public delegate void AssignmentClickedHandler(int position);
        public event AssignmentClickedHandler AssignmentClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            // AdapterPosition is read when the tap happens, so it reflects the row's current place
            // in the adapter rather than where it was when bound.
            AssignmentClicked?.Invoke(AdapterPosition);
        }
    }
}
