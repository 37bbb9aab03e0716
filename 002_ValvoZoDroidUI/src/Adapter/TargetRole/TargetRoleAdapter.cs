/*
 * Binds a list of target roles to rows of a RecyclerView, one row per role, and turns a row tap
 * into an event carrying that role. OnCreateViewHolder inflates each row and subscribes to the
 * holder's click, which reports a position. OnBindViewHolder fills the name, the objective count
 * and the separator from the role at that position. ItemCount and the click lookup both read the
 * list reference passed to the constructor, so the caller's list and the rows shown share state.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.TargetRole;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Model;
using static ValvoZo.Droid.UI.Adapter.TargetRole.TargetRoleAdapter;
using static ValvoZo.Droid.UI.Adapter.ViewHolder.TargetRole.TargetRoleViewHolder;

namespace ValvoZo.Droid.UI.Adapter.TargetRole
{
    public class TargetRoleAdapter : RecyclerView.Adapter
    {
        #region Callback
        public delegate void TargetRoleClickedHandler(Shared.Entities.Model.TargetRole.TargetRole targetRole);
        public event TargetRoleClickedHandler TargetRoleClicked;
        #endregion

        List<Shared.Entities.Model.TargetRole.TargetRole> _targetRoles;

        public TargetRoleAdapter(List<Shared.Entities.Model.TargetRole.TargetRole> targetRoles)
        {
            _targetRoles = targetRoles;
        }

        private void TargetRoles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override int ItemCount => _targetRoles.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TargetRoleViewHolder viewHolder = holder as TargetRoleViewHolder;
            Shared.Entities.Model.TargetRole.TargetRole targetRole = _targetRoles[position];

            viewHolder.Name.Text = targetRole.Name;

            viewHolder.NumberOfObjective.Text = $"{targetRole.NbOjectives} {Translation.Instance.Translations["OBJECTIVES"]}";

            // The last row hides its separator: with 3 roles, position 2 gets Gone and positions 0
            // and 1 keep it visible.
            viewHolder.BottomLine.Visibility = position == _targetRoles.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_target_role, parent, false);

            TargetRoleViewHolder viewHolder = new TargetRoleViewHolder(itemView);
            viewHolder.TargetRoleClicked += Holder_TargetRoleClicked;

            return viewHolder;
        }

        void Holder_TargetRoleClicked(int position)
        {
            // The holder reports only a position, so it is mapped back to the role at that index
            // of the same list that ItemCount reads.
            TargetRoleClicked?.Invoke(_targetRoles[position]);
        }
    }
}
