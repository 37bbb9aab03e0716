/*
 * Fills a RecyclerView with one row per Project, showing the name, Id, a bigramme label and, for
 * ongoing lists, the member count. The onGoing flag is fixed at construction and decides whether
 * the member count is shown. The adapter subscribes to the collection's CollectionChanged event
 * and redraws every row on any change. A click on a row's holder reports a position, which the
 * adapter turns into the Project at that index before raising ProjectClicked.
 */
using System;
using System.Collections.Specialized;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.AssignmentTeam;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;
using Plugin.CurrentActivity;

namespace ValvoZo.Droid.UI.Adapter.AssignmentTeam
{
    public class AssignmentTeamProjectAdapter : RecyclerView.Adapter
    {
        #region Delegate
        public delegate void ProjectClickedHandler(Project assignment);
        #endregion

        #region Fields
        private CustomObservableCollection<Project> _projects;
        private bool _onGoing;
        #endregion

        #region Event Handler
        public event ProjectClickedHandler ProjectClicked;
        #endregion
        public AssignmentTeamProjectAdapter(CustomObservableCollection<Project> projects, bool onGoing)
        {
            _projects = projects;
            // Any add, remove or reset in the collection calls the handler below, which redraws
            // the whole list.
            _projects.CollectionChanged += _projects_CollectionChanged;
            _onGoing = onGoing;
        }

        public override int ItemCount => _projects.Count;

        #region Method
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as AssignmentTeamProjectViewHolder;
            var project = _projects[position];

            // When the list is not ongoing, the member count view is hidden. Otherwise its text is
            // the count plus the translated label: NbUsers 4 gives "4 " followed by the
            // "TEAM_MEMBERS" text.
            if (!_onGoing)
            {
                holder.NumberOfMember.Visibility = ViewStates.Gone;
            } else
            {
                holder.NumberOfMember.Text = $"{project.NbUsers} {Shared.Model.Translation.Instance.Translations["TEAM_MEMBERS"]}";
            }
            holder.Name.Text = project.Name;
            // The project code label shows the project's Id.
            holder.ProjectCode.Text = project.Id;
            holder.Bigramme.Text = project.Name.ConvertToBigramme();

            Droid.Utils.ViewHelper.SetRoundedBackground(holder.Point, Droid.Utils.ColorHelper.SalmonPink, 8, CrossCurrentActivity.Current.Activity.Resources.DisplayMetrics);
            // The separator is hidden on the last row only, matching the people adapter.
            holder.BottomLine.Visibility = position == _projects.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context)
                                         .Inflate(Resource.Layout.cell_assignment_project, parent, false);

            var holder = new AssignmentTeamProjectViewHolder(view);
            holder.AssignmentTeamProjectClicked += Holder_AssignmentTeamProjectClicked;
            return holder;
        }

        /// <summary>
        /// Looks up the Project when the click happens, so the handler gets the item that is at
        /// that index at that time.
        /// </summary>
        void Holder_AssignmentTeamProjectClicked(int position) => ProjectClicked?.Invoke(_projects[position]);

        private void _projects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Redraws all rows whatever the kind of change, rather than just the rows that were
            // affected.
            NotifyDataSetChanged();
        }

        #endregion
    }
}
