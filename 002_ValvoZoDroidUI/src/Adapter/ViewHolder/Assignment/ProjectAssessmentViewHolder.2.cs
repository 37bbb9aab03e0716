/*
 * Holds the views of one project assessment row and raises AssessmentClicked with the row's
 * adapter position on a tap. The views are looked up once in the constructor and exposed
 * read-only, and the adapter fills them on each bind.
 */
using System;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Assignment
{
    public class ProjectAssessmentViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// The setters are private, so only the constructor assigns these references; callers
        /// change the views' content, not which views are held.
        /// </summary>
        public TextView Description { get; private set; }
        public TextView Date { get; private set; }
        public RoundedImageView EmitterImage { get; private set; }
        public TextView EmitterName { get; private set; }
        public ConstraintLayout EmitterContainer { get; private set; }
        public View BottomLine { get; private set; }

        public event ProjectAssessmentViewHolder.AssessmentClickedHandler AssessmentClicked; 
        public delegate void AssessmentClickedHandler(int position);

        /// <summary>
        /// The click handler is attached before the lookups; it reads only AdapterPosition when it
        /// fires, so this order has no effect.
        /// </summary>
        public ProjectAssessmentViewHolder(View productView) : base(productView)
        {
            this.ItemView.Click += this.ItemView_Click;
            
            Description = ItemView.FindViewById<TextView>(Resource.Id.item_assignment_project_assessment_description_tv);
            Date = ItemView.FindViewById<TextView>(Resource.Id.item_assignment_project_assessment_date_tv);
            EmitterName = ItemView.FindViewById<TextView>(Resource.Id.item_assignment_project_assessment_name_tv);
            EmitterImage = ItemView.FindViewById<RoundedImageView>(Resource.Id.item_assignment_project_assessment_sriv);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_assignment_project_assessment_bottom_line);
            EmitterContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.item_assignment_project_assessment_name_cl);
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // A position of -1 means the row is detached from the adapter's data, for example
            // during a removal animation. Dropping the tap then keeps subscribers from reading an
            // invalid index.
            if (this.AdapterPosition != -1)
            {
                this.AssessmentClicked?.Invoke(this.AdapterPosition);
            }
        }        
    }
}
