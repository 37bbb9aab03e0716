/*
 * Fills a RecyclerView with one row per Assignment in the given collection, showing the assigned
 * user's photo, full name, current role and formatted end date. Rows are inflated and their
 * holders created in OnCreateViewHolder, and OnBindViewHolder then fills them by position. A click
 * on a row's holder is passed on as the row position through PeopleClicked.
 */
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.AssignmentTeam;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;
using Plugin.CurrentActivity;

namespace ValvoZo.Droid.UI.Adapter.AssignmentTeam
{
    using Assignment = ValvoZo.Shared.Entities.Model.Assignment.Assignment;

    public class AssignmentTeamPeopleAdapter : RecyclerView.Adapter
    {
        public delegate void PeopleClickedHandler(int position);

        private CustomObservableCollection<Assignment> _users;

        public event PeopleClickedHandler PeopleClicked;

        /// <summary>
        /// Keeps a reference to the caller's collection, so ItemCount and each bind read its
        /// contents at that moment.
        /// </summary>
        public AssignmentTeamPeopleAdapter(CustomObservableCollection<Assignment> users) => _users = users;

        public override int ItemCount => _users.Count;

        #region Method
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as AssignmentTeamPeopleViewHolder;
            var user = _users[position].User;
            var assignment = _users[position];

            GlideUtils.LoadUserImageWithGlide(CrossCurrentActivity.Current.Activity, user.Image, holder.Photo);

            holder.Name.Text = user.FirstName + " " + user.LastName;
            holder.Role.Text = assignment.CurrentRole;
            // The label is the translated "END_DATE" text, a space, then the date as formatted by
            // DateUtils.
            holder.EndDate.Text = Shared.Model.Translation.Instance.Translations["END_DATE"] + " " + DateUtils.Format(assignment.EndDate);
            Droid.Utils.ViewHelper.SetRoundedBackground(holder.Notification, Droid.Utils.ColorHelper.SalmonPink, 8, CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics);
            // The separator line is hidden only on the last row: with 3 users, position 2 gets
            // Gone while positions 0 and 1 get Visible.
            holder.BottomLine.Visibility = position == _users.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.cell_assignment_team_people, parent, false);

            var holder = new AssignmentTeamPeopleViewHolder(view);
            // Each holder is subscribed once, when it is created, and then keeps forwarding clicks
            // as it is reused for other positions.
            holder.PeopleClicked += Holder_PeopleClicked;
            return holder;
        }

        /// <summary>
        /// Passes the position through unchanged, so subscribers must look the item up themselves;
        /// with no subscribers the click is ignored.
        /// </summary>
        private void Holder_PeopleClicked(int position) => PeopleClicked?.Invoke(position);
        #endregion
    }
}
