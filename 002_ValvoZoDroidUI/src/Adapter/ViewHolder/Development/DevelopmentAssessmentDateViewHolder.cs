/*
 * Holds one date row that can expand a nested assessment list: tapping the date container flips
 * RecyclerViewOpen, which turns the arrow icon, and then raises AssessmentDateClicked with the
 * adapter position. The holder itself only rotates the arrow; showing or filling
 * AssessmentRecyclerView is left to the code that handles the event or binds the row.
 */
using System;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using ValvoZo.Droid.Utils;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Development
{
    public class DevelopmentAssessmentDateViewHolder : RecyclerView.ViewHolder
    {
        #region Event
        public delegate void AssessmentDateClickedHandler(int position);
        public event AssessmentDateClickedHandler AssessmentDateClicked;
        #endregion

        #region Fields
        private bool _recyclerViewOpen;
        #endregion

        #region Properties
        public TextView Date { get; private set; }

        public ImageView Arrow { get; private set; }
        public RecyclerView AssessmentRecyclerView { get; private set; }
        public ConstraintLayout DateContainer { get; private set; }
      

        /// <summary>
        /// The setter does not compare with the old value, so assigning the same value again
        /// replays the rotation. Opening passes -90 then 90 to RotateView, and closing passes the
        /// reverse.
        /// </summary>
        public bool RecyclerViewOpen
        {
            get => _recyclerViewOpen;
            set
            {
                _recyclerViewOpen = value;

                if (_recyclerViewOpen)
                {
                    Arrow.RotateView(-90, 90);
                }
                else
                {
                    Arrow.RotateView(90, -90);
                }
            }
        }
     
        #endregion

        public DevelopmentAssessmentDateViewHolder(View itemView) : base(itemView)
        {
            Date = ItemView.FindViewById<TextView>(Resource.Id.developmentAssessmentDate);
            Arrow = ItemView.FindViewById<ImageView>(Resource.Id.iconArrow);
            AssessmentRecyclerView = ItemView.FindViewById<RecyclerView>(Resource.Id.assessmentRecyclerView);
            DateContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.containerDate);


            // Gives the arrow its starting rotation when the holder is created, with false as the
            // third argument, before any open or close rotation runs.
            Arrow.RotateView(0, -90, false);

            DateContainer.Click += DateContainer_Click;
        }

        private void DateContainer_Click(object sender, EventArgs e)
        {
            // The state flips before the event, so handlers read the new value.
            RecyclerViewOpen = !RecyclerViewOpen;

            AssessmentDateClicked?.Invoke(AdapterPosition);
        }
    }
}
