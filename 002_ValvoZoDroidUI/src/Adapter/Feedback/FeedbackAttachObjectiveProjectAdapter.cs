/*
 * Turns a dictionary from assignment name to its objectives into rows, with the key order taken at
 * construction fixing the row order. Each bound row gets a new DevelopmentObjectiveAdapter for
 * that assignment's objectives. Check events from every nested adapter are forwarded through this
 * adapter's ObjectiveChecked, so the screen subscribes once. Row taps switch the nested list's
 * visibility and report the row position.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.Development;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Feedback;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Droid.UI.Adapter.Feedback
{
    /// <summary>
    /// One collapsible row per assignment on the attach screen, each holding the assignment's
    /// objectives as an attach list. Checks are reported by objective id, taps on a row by its
    /// position.
    /// </summary>
    public class FeedbackAttachObjectiveProjectAdapter : RecyclerView.Adapter
    {
        private List<string> _names;
        private Dictionary<string, List<Shared.Entities.Model.Objective.Objective>> _projects;

        #region Events
        public delegate void ProjectClickedHandler(int position);
        public event ProjectClickedHandler ProjectClicked;
        public event DevelopmentObjectiveAdapter.ObjectiveCheckHandler ObjectiveChecked;
        #endregion Events

        public FeedbackAttachObjectiveProjectAdapter(Dictionary<string, List<Shared.Entities.Model.Objective.Objective>> projects)
        {
            _projects = projects;
            // The key list is a snapshot; keys added to the dictionary later do not appear, and
            // ItemCount stays at the count taken here.
            _names = projects.Keys.ToList();
        }

        public override int ItemCount => _names.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as FeedbackAttachObjectiveProjectViewHolder;
            var name = _names[position];

            holder.ProjectTitle.Text = name;
            holder.ProjectBigramme.Text = name.ConvertToBigramme();

            // A new nested adapter is made on every bind, so a recycled holder drops the previous
            // assignment's adapter; checks are forwarded by objective id.
            var adapter = new DevelopmentObjectiveAdapter(_projects[name], true);
            adapter.ObjectiveChecked += (idObjective, isChecked) => ObjectiveChecked?.Invoke(idObjective, isChecked);
            holder.ObjectivesRecyclerView.SetAdapter(adapter);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new FeedbackAttachObjectiveProjectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_feedback_attach_objective_project_name, parent, false));
            // Layout manager and nested scrolling are set once per holder here instead of on each
            // bind.
            holder.ObjectivesRecyclerView.SetLayoutManager(new LinearLayoutManager(parent.Context, LinearLayoutManager.Vertical, false));
            holder.ObjectivesRecyclerView.NestedScrollingEnabled = false;
            // The holder turns its arrow; the list follows the holder's open flag here.
            holder.FeedbackAttachObjectiveProjectClicked += position =>
            {
                // Visibility follows the holder's RecyclerViewOpen at tap time, and the position
                // is then passed on; the screen maps it to a view model section.
                holder.ObjectivesRecyclerView.Visibility = holder.RecyclerViewOpen ? ViewStates.Visible : ViewStates.Gone;
                ProjectClicked?.Invoke(position);
            };
            return holder;
        }
    }
}
