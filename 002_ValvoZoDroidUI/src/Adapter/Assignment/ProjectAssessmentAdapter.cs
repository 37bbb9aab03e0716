/*
 * Lists the assessments of an assignment in a RecyclerView, showing content and date and, outside
 * the team view, who the request was sent to along with that person's picture. The team-view flag
 * is fixed when the adapter is built, so every row takes the same branch in OnBindViewHolder. Each
 * holder reports a row tap as a position, and OnAssessmentClick looks that position up in
 * ProjectAssessments before raising AssessmentClicked with the item.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Assignment;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Droid.UI.Adapter.Assignment
{
    public class ProjectAssessmentAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// This public field is read on every bind and every click, so the item at a position is
        /// always looked up at the moment of use.
        /// </summary>
        public ObservableCollection<AssessmentAssignment> ProjectAssessments;

        private bool _isAssignmentTeamView;

        public ProjectAssessmentAdapter(ObservableCollection<AssessmentAssignment> projectAssesments, bool isAssignmentTeamView = false)
        {
            ProjectAssessments = projectAssesments;
            _isAssignmentTeamView = isAssignmentTeamView;
        }

        private void ProjectAssessment_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override int ItemCount
        {
            get { return ProjectAssessments.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            AssessmentAssignment projectAssessment = ProjectAssessments[position];
            ProjectAssessmentViewHolder viewHolder = holder as ProjectAssessmentViewHolder;
            viewHolder.Description.Text = projectAssessment.Content;
            viewHolder.Date.Text = DateUtils.Format(projectAssessment.AssessDate);

            // In the normal view, the emitter line is the DEMAND_SEND_TO translation followed by
            // the first and last name, and the picture is loaded through GlideUtils with the
            // application context.
            if (!_isAssignmentTeamView)
            {
                viewHolder.EmitterName.Text = $"{Translation.Instance.Translations["DEMAND_SEND_TO"]} {projectAssessment.Emitter.FirstName} {projectAssessment.Emitter.LastName}";
                GlideUtils.LoadUserImageWithGlide(Application.Context, projectAssessment.Emitter.Image, viewHolder.EmitterImage);
            }
            else
            {
                // The team view hides the whole emitter block instead of filling it. The flag
                // never changes for this adapter, so no row needs to make the block visible again.
                viewHolder.EmitterContainer.Visibility = ViewStates.Gone;
            }

            // The divider is gone only at position Count - 1; every earlier row shows it.
            viewHolder.BottomLine.Visibility = position == ProjectAssessments.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.assignment_assessment_list_item, parent, false);
            ProjectAssessmentViewHolder viewHolder = new ProjectAssessmentViewHolder(itemView);
            viewHolder.AssessmentClicked += OnAssessmentClick;
            return viewHolder;
        }

        public delegate void AssesmentClickedHandler(AssessmentAssignment assessment);

        public event AssesmentClickedHandler AssessmentClicked;

        private void OnAssessmentClick(int position)
        {
            AssessmentClicked?.Invoke(ProjectAssessments[position]);
        }
    }
}
