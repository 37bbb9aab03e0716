/*
 * Caches the name, description, divider and ObjectiveSkill views of one objective row for an
 * adapter to fill. The holder defines no click event, so taps on the row are not reported through
 * it.
 */
using ValvoZo.Droid.UI.Components;
using ValvoZo.Shared.Entities.Model.TargetRole;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.TargetRole
{
    public class TargetRoleObjectiveViewHolder : RecyclerView.ViewHolder
    {

        public TextView Name;
        public TextView Description;

        public View BottomLine;

        public ObjectiveSkill ObjectiveSkill;

        public TargetRoleObjectiveViewHolder(View itemView) : base(itemView)
        {
            Name = ItemView.FindViewById<TextView>(Resource.Id.item_target_role_objective_name);
            Description = ItemView.FindViewById<TextView>(Resource.Id.item_target_role_objective_description);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.target_role_objective_bottom_line);
            // The ObjectiveSkill view is looked up once, like the plain views, so the adapter can
            // work with that component directly.
            ObjectiveSkill = ItemView.FindViewById<ObjectiveSkill>(Resource.Id.target_role_objective_skill);
        }

    }
}
