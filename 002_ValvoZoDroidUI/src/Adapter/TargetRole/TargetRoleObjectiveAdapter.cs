/*
 * Lists the objectives of a target role in a RecyclerView, one row for each objective. Rows show
 * the title and description. They show a category badge only when the objective has a category,
 * and they draw a separator on every row but the last.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.TargetRole;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Adapter.TargetRole
{
    /// <summary>
    /// The objectives of one target role, each with its title, description and category; the rows
    /// take no taps.
    /// </summary>
    public class TargetRoleObjectiveAdapter : RecyclerView.Adapter
    {
        List<Shared.Entities.Model.Objective.Objective> _objectives;

        public TargetRoleObjectiveAdapter(List<Shared.Entities.Model.Objective.Objective> objectives)
        {
            _objectives = objectives;
        }

        /// <summary>
        /// The list is held by reference, so the count follows the caller's list.
        /// </summary>
        public override int ItemCount => _objectives.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TargetRoleObjectiveViewHolder viewHolder = holder as TargetRoleObjectiveViewHolder;
            Shared.Entities.Model.Objective.Objective objective = _objectives[position];

            viewHolder.Name.Text = objective.Title;
            viewHolder.Description.Text = objective.Description;
            // An objective without a category skips the badge call. The second argument is true
            // only for personalized development objectives.
            if (objective.Category != null)
            {
                viewHolder.ObjectiveSkill.SetInformations(objective.Category.CategoryEnum, objective.Type == ObjectiveTypeEnum.DevelopmentPersonnalized);
            }

            // The last objective has no separator line.
            viewHolder.BottomLine.Visibility = position == _objectives.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The row is inflated without attaching it to the parent, since the RecyclerView
            // attaches it itself.
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_target_role_objective, parent, false);
            return new TargetRoleObjectiveViewHolder(itemView);
        }
    }
}
