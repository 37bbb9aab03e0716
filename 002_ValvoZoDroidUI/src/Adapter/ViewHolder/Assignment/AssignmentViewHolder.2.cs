/*
 * Holds the views of one assignment row in a RecyclerView list and turns a tap on the row into an
 * AssignmentClicked event carrying the row's adapter position. The constructor looks up every
 * child view once by resource id, so an adapter can fill the public fields on each bind without
 * repeating the lookups. The holder keeps no item data of its own.
 */
using System;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Assignment
{
    public class AssignmentViewHolder : RecyclerView.ViewHolder
    {
        public TextView Name;
        public TextView ProjectCode;
        public TextView ProjectBigramme;
        public TextView ProjectManager;
        public TextView NumberOfObjectives;
        public TextView NumberOfAssessments;
        public RoundedImageView AssignmentImageView;

        public ConstraintLayout ColorPoint;
        public ConstraintLayout ObjectivesContainer;
        public ConstraintLayout AssessmentsContainer;
        public View BottomLine;


        /// <summary>
        /// Subscribers get the position read at tap time, not at bind time, so a row that has
        /// shifted after inserts or removals reports its current index.
        /// </summary>
        public event AssignmentViewHolder.AssignmentClickedHandler AssignmentClicked; 
        public delegate void AssignmentClickedHandler(int position);

        /// <summary>
        /// If a resource id is absent from the inflated layout, FindViewById returns null and the
        /// matching field stays null.
        /// </summary>
        public AssignmentViewHolder(View view) : base(view)
        {
            // Attaching the handler before the lookups is harmless, because the handler reads only
            // AdapterPosition when it fires.
            ItemView.Click += ItemView_Click;
            
            Name = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_name_tv);
            AssignmentImageView = ItemView.FindViewById<RoundedImageView>(Resource.Id.item_assignments_sriv);
            ProjectBigramme = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_project_bigramme_tv);
            ProjectCode = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_project_tv);
            ColorPoint = ItemView.FindViewById<ConstraintLayout>(Resource.Id.item_assignments_project_color_point);
            ProjectManager = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_project_manager_advanced_tv);
            ObjectivesContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.item_assignments_objectives_cl);
            NumberOfObjectives = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_objectives_number_tv);
            AssessmentsContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.item_assignments_assessments_cl);
            NumberOfAssessments = ItemView.FindViewById<TextView>(Resource.Id.item_assignments_assessments_number_tv);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_assignments_line);
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // AdapterPosition is -1 (RecyclerView.NoPosition) while the row is being removed or a
            // data change is not yet laid out. Skipping the event then keeps listeners from
            // indexing their list with -1.
            if (this.AdapterPosition != -1)
            {
                this.AssignmentClicked?.Invoke(this.AdapterPosition);
            }
        }
    }
}
