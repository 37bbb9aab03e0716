/*
 * Holds one project header row that can expand a nested list of objectives. It looks up the
 * project name, logo, bigramme and arrow views and starts with the objectives list hidden. Each
 * tap on the name container flips RecyclerViewOpen before raising
 * FeedbackAttachObjectiveProjectClicked with the adapter position. The setter only rotates the
 * arrow, so showing ObjectivesRecyclerView is up to the event handler or the binder.
 */
using System;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using Com.Github.Siyamed.Shapeimageview;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback
{
    public class FeedbackAttachObjectiveProjectViewHolder : RecyclerView.ViewHolder
    {
        #region Fields
        private bool _recyclerViewOpen;
        #endregion

        #region Properties
        public ConstraintLayout ProjectNameContainer { get; private set; }
        public ConstraintLayout ProjectLogoContainer { get; private set; }

        public RoundedImageView ProjectLogo { get; private set; }

        public TextView ProjectBigramme { get; private set; }
        public TextView ProjectTitle { get; private set; }

        public ImageView Arrow { get; private set; }

        public RecyclerView ObjectivesRecyclerView { get; private set; }

        /// <summary>
        /// There is no old-value check, so assigning again replays the rotation. Opening passes 90
        /// then -90 to RotateView and closing passes -90 then 90, the mirror of the assessment date
        /// holder's arrow.
        /// </summary>
        public bool RecyclerViewOpen
        {
            get => _recyclerViewOpen;
            set
            {
                _recyclerViewOpen = value;

                if (_recyclerViewOpen)
                {
                    Arrow.RotateView(90, -90);
                }
                else
                {
                    Arrow.RotateView(-90, 90);
                }
            }
        }
        #endregion

        public FeedbackAttachObjectiveProjectViewHolder(View itemView) : base(itemView)
        {
            ProjectNameContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.feedbackAttachObjectiveProjectNameContainer);
            ProjectLogoContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.feedbackAttachObjectiveProjectLogoContainer);
            ProjectLogo = ItemView.FindViewById<RoundedImageView>(Resource.Id.feedbackAttachObjectiveProjectLogo);
            ProjectBigramme = ItemView.FindViewById<TextView>(Resource.Id.feedbackAttachObjectiveProjectBigramme);
            ProjectTitle = ItemView.FindViewById<TextView>(Resource.Id.feedbackAttachObjectiveProjectTitle);
            Arrow = ItemView.FindViewById<ImageView>(Resource.Id.feedbackAttachObjectiveProjectArrow);
            ObjectivesRecyclerView = ItemView.FindViewById<RecyclerView>(Resource.Id.feedbackAttachObjectiveProjectObjectiveList);

            // Collapsed at creation. The RecyclerViewOpen setter never touches this visibility, so
            // a recycled holder keeps whatever visibility its last binding left.
            ObjectivesRecyclerView.Visibility = ViewStates.Gone;

            Arrow.RotateView(0, 90, false);

            ProjectNameContainer.Click += ProjectNameContainer_Click;
        }

        private void ProjectNameContainer_Click(object sender, EventArgs e)
        {
            // Flipped before the event, so handlers see the new open state.
            RecyclerViewOpen = !RecyclerViewOpen;

            FeedbackAttachObjectiveProjectClicked?.Invoke(AdapterPosition);
        }

        public delegate void FeedbackAttachObjectiveProjectClickedHandler(int position);
        public event FeedbackAttachObjectiveProjectClickedHandler FeedbackAttachObjectiveProjectClicked;
    }
}
