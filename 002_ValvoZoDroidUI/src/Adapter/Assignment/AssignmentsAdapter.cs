/*
 * Shows a list of project assignments in a RecyclerView and turns row taps into assignment objects
 * for the screen that owns the adapter. The adapter reads directly from the observable collection
 * it is given and redraws the whole list on any change to it. OnCreateViewHolder inflates a row
 * and subscribes to the holder's position-based click. OnBindViewHolder fills the row from the
 * assignment at that position. OnAssignmentClick maps a clicked position back to its item before
 * raising AssignmentsClicked.
 */
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Assignment;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;
using System.Collections.Specialized;

namespace ValvoZo.Droid.UI.Adapter.Assignment
{
    public class AssignmentsAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// Only the reference is stored, so ItemCount, binding and click lookup all read the
        /// caller's collection as it is at that moment.
        /// </summary>
        private CustomObservableCollection<ValvoZo.Shared.Entities.Model.Assignment.Assignment> _assignments;
        public delegate void AssignmentsClickedHandler(ValvoZo.Shared.Entities.Model.Assignment.Assignment assignement);

        public AssignmentsAdapter(CustomObservableCollection<ValvoZo.Shared.Entities.Model.Assignment.Assignment> assignments)
        {
            _assignments = assignments;
            // Any add, remove or replace triggers a full NotifyDataSetChanged, so every visible
            // row is rebound instead of being animated on its own.
            _assignments.CollectionChanged += Assignments_CollectionChanged;
        }

        private void Assignments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override int ItemCount => _assignments.Count;

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            ValvoZo.Shared.Entities.Model.Assignment.Assignment assignement = _assignments[position];
            AssignmentViewHolder viewHolder = holder as AssignmentViewHolder;
            // The title is the project name followed by the role in brackets; for example, name
            // "Alpha" and role "Lead" give "Alpha (Lead)".
            viewHolder.Name.Text = $"{assignement.Project.Name} ({assignement.CurrentRole})";
            viewHolder.ProjectCode.Text = assignement.Project.Id;
            viewHolder.ProjectBigramme.Text = assignement.Project.Name.ConvertToBigramme();
            viewHolder.ProjectManager.Text = $"{assignement.Manager.FirstName} {assignement.Manager.LastName}";
            // Both branches set the visibility because holders are recycled, so a row with zero
            // assessments must hide a container that an earlier item may have shown.
            if (assignement.NbAssessments > 0)
            {
                viewHolder.NumberOfAssessments.Text = $"{assignement.NbAssessments} {Shared.Model.Translation.Instance.Translations["ASSESSMENTS"]}";
                viewHolder.AssessmentsContainer.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                viewHolder.AssessmentsContainer.Visibility = Android.Views.ViewStates.Gone;
            }
            if (assignement.NbObjectives > 0)
            {
                viewHolder.NumberOfObjectives.Text = $"{assignement.NbObjectives} {Shared.Model.Translation.Instance.Translations["OBJECTIVES"]}";
                viewHolder.ObjectivesContainer.Visibility = Android.Views.ViewStates.Visible;
            }
            else
            {
                viewHolder.ObjectivesContainer.Visibility = Android.Views.ViewStates.Gone;
            }
            // The divider is hidden only on the final row: with 3 items, positions 0 and 1 show it
            // and position 2 hides it.
            viewHolder.BottomLine.Visibility = position == _assignments.Count - 1 ? Android.Views.ViewStates.Gone : Android.Views.ViewStates.Visible;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
            .Inflate(Resource.Layout.assignment_item, parent, false);
            AssignmentViewHolder viewHolder = new AssignmentViewHolder(itemView);
            // The handler is subscribed once per holder at creation, not in OnBindViewHolder, so
            // rebinding a recycled holder never stacks handlers.
            viewHolder.AssignmentClicked += OnAssignmentClick;
            return viewHolder;
        }

        public event AssignmentsClickedHandler AssignmentsClicked;

        private void OnAssignmentClick(int position)
        {
            ValvoZo.Shared.Entities.Model.Assignment.Assignment assignement = _assignments[position];

            AssignmentsClicked?.Invoke(assignement);
        }
    }
}
