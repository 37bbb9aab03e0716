/*
 * Holds the views of one assignment-team person row, looked up once by id in the constructor so
 * the adapter only has to fill them on each bind. A tap anywhere on the row raises PeopleClicked
 * with the holder's AdapterPosition, and the subscriber looks up the person at that position.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.Constraints;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.AssignmentTeam.AssignmentTeamPeopleViewHolder;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.AssignmentTeam
{
    public class AssignmentTeamPeopleViewHolder : RecyclerView.ViewHolder
    {
        #region Callback
        public delegate void PeopleClickedHandler(int position);
        public event PeopleClickedHandler PeopleClicked;
        #endregion

        public TextView Name { get; private set; }

        public TextView Role { get; private set; }

        public TextView EndDate { get; private set; }

        public ConstraintLayout Notification { get; private set; }

        public ImageView Photo { get; private set; }

        public View BottomLine { get; private set; }

        public AssignmentTeamPeopleViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.assignment_team_people_holder_name);
            Role = ItemView.FindViewById<TextView>(Resource.Id.assignment_team_people_holder_role);
            EndDate = ItemView.FindViewById<TextView>(Resource.Id.assignment_team_people_holder_enddate);
            Notification = ItemView.FindViewById<ConstraintLayout>(Resource.Id.assignment_team_people_holder_notification_layout);
            Photo = ItemView.FindViewById<ImageView>(Resource.Id.assignment_team_people_holder_photo);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.assignment_team_people_holder_line_view);

            ItemView.Click += ItemView_Click;
        }

        /// <summary>
        /// AdapterPosition is read at tap time, so it reflects the row's current place in the
        /// adapter; RecyclerView gives -1 when that place cannot be resolved.
        /// </summary>
        private void ItemView_Click(object sender, EventArgs e)
        {
            PeopleClicked?.Invoke(AdapterPosition);
        }
    }
}
