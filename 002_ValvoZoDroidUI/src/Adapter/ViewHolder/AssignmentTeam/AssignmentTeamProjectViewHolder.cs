/*
 * Holds the views of one project row in the assignment team list, found by id once when the holder
 * is made, so the adapter only sets their content on bind. The logo area has three views: a
 * container, a Bigramme text view and a rounded logo image. A tap on the row raises
 * AssignmentTeamProjectClicked with the current AdapterPosition, and subscribers map that back to
 * their own data.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.Constraints;
using Com.Github.Siyamed.Shapeimageview;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.AssignmentTeam.AssignmentTeamProjectViewHolder;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.AssignmentTeam
{
    public class AssignmentTeamProjectViewHolder : RecyclerView.ViewHolder
    {
        #region Callback
        public delegate void AssignmentTeamProjectClickedHandler(int position);
        public event AssignmentTeamProjectClickedHandler AssignmentTeamProjectClicked;
        #endregion

        public TextView Name { get; private set; }

        public TextView NumberOfMember { get; private set; }

        public TextView ProjectCode { get; private set; }

        public ConstraintLayout Point { get; private set; }

        public ConstraintLayout LogoContainer { get; private set; }
        public TextView Bigramme { get; private set; }
        public RoundedImageView Logo { get; private set; }

        public View BottomLine { get; private set; }

        /// <summary>
        /// Each lookup by id runs once per holder; if an id is missing from the inflated layout,
        /// FindViewById leaves that property null.
        /// </summary>
        public AssignmentTeamProjectViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.assignment_team_project_holder_name);
            NumberOfMember = ItemView.FindViewById<TextView>(Resource.Id.assignment_team_project_holder_numberOfWorkers);
            ProjectCode = ItemView.FindViewById<TextView>(Resource.Id.assignment_team_project_holder_projectCode);
            Point = ItemView.FindViewById<ConstraintLayout>(Resource.Id.assignment_team_project_holder_point);
            LogoContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.assignment_team_project_holder_logo_layout);
            Bigramme = ItemView.FindViewById<TextView>(Resource.Id.assignment_team_project_holder_logo_bigramme);
            Logo = ItemView.FindViewById<RoundedImageView>(Resource.Id.assignment_team_project_holder_logo_image);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.assignment_team_project_holder_line_view);

            ItemView.Click += ItemView_Click;
        }

        /// <summary>
        /// The position is read when the tap happens, so a row that has moved reports its new
        /// index.
        /// </summary>
        private void ItemView_Click(object sender, EventArgs e)
        {
            AssignmentTeamProjectClicked?.Invoke(AdapterPosition);
        }
    }
}
