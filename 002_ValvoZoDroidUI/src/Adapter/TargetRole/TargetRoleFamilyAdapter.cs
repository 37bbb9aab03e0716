/*
 * Shows professional families as sections of an outer RecyclerView, each section holding its own
 * inner RecyclerView of the family's target roles. Each bind builds a fresh TargetRoleAdapter for
 * the family and forwards its role taps out through TargetRoleClicked. Taps on the section itself
 * are forwarded as a family position. Bound holders are marked unrecyclable and kept in a list
 * indexed by family position, so UpdateListVisibility can later show or hide each inner list from
 * a list of flags.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.TargetRole;
using ValvoZo.Shared.Entities.Model.ProfessionalFamily;
using ValvoZo.Shared.Utils;
using static ValvoZo.Droid.UI.Adapter.TargetRole.TargetRoleFamilyAdapter;

namespace ValvoZo.Droid.UI.Adapter.TargetRole
{
    public class TargetRoleFamilyAdapter : RecyclerView.Adapter
    {
        #region Callback
        public delegate void TargetRoleFamilyClickedHandler(int position);
        public event TargetRoleFamilyClickedHandler TargetRoleFamilyClicked;

        public delegate void TargetRoleClickedHandler(Shared.Entities.Model.TargetRole.TargetRole targetRole);
        public event TargetRoleClickedHandler TargetRoleClicked;
        #endregion

        List<ProfessionalFamily> _professionalFamilies;
        /// <summary>
        /// Holders indexed by family position; families not bound yet have a null entry.
        /// </summary>
        CustomObservableCollection<TargetRoleFamilyViewHolder> _holders = new CustomObservableCollection<TargetRoleFamilyViewHolder>();

        public TargetRoleFamilyAdapter(List<ProfessionalFamily> professionalFamilies)
        {
            _professionalFamilies = professionalFamilies;
        }

        public override int ItemCount => _professionalFamilies.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TargetRoleFamilyViewHolder viewHolder = holder as TargetRoleFamilyViewHolder;
            ProfessionalFamily professionalFamily = _professionalFamilies.ElementAt(position);

            viewHolder.CategoryTitle.Text = professionalFamily.Name;
            // A new inner adapter is made on every bind, and each one subscribes its own handler;
            // all of them raise the same outer TargetRoleClicked event.
            TargetRoleAdapter adapter = new TargetRoleAdapter(professionalFamily.TargetRoles);
            adapter.TargetRoleClicked += Adapter_TargetRoleClicked;
            viewHolder.RecyclerView.SetAdapter(adapter);
            // The inner list is laid out vertically with the current activity as context, and
            // nested scrolling is turned off for it inside the outer list.
            viewHolder.RecyclerView.SetLayoutManager(new LinearLayoutManager(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, LinearLayoutManager.Vertical, false));
            viewHolder.RecyclerView.NestedScrollingEnabled = false;

            viewHolder.BottomLine.Visibility = position == _professionalFamilies.Count - 1 ? ViewStates.Gone : ViewStates.Visible;

            // Marked unrecyclable so RecyclerView does not hand this holder to another family,
            // which keeps the entry stored in _holders tied to this family.
            viewHolder.IsRecyclable = false;
            // Stored at its family position, so rebinding replaces the entry for that position.
            while (_holders.Count <= position)
                _holders.Add(null);
            _holders[position] = viewHolder;
        }

        void Adapter_TargetRoleClicked(Shared.Entities.Model.TargetRole.TargetRole targetRole)
        {
            TargetRoleClicked?.Invoke(targetRole);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_target_role_family, parent, false);

            TargetRoleFamilyViewHolder viewHolder = new TargetRoleFamilyViewHolder(itemView);
            viewHolder.TargetRoleFamilyClicked += Holder_TargetRoleFamilyClicked;

            return viewHolder;
        }

        void Holder_TargetRoleFamilyClicked(int position)
        {
            TargetRoleFamilyClicked?.Invoke(position);
        }

        /// <summary>
        /// Shows or hides each family's inner list, entry i applying to the holder of family i.
        /// Families not bound so far are skipped.
        /// </summary>
        public void UpdateListVisibility(CustomObservableCollection<bool> sectionsStatus)
        {
            // j advances together with i, so flag i goes to _holders[i]; with flags [true, false]
            // and holders [h0], h0's list is shown and the second flag finds no holder.
            int j = 0;

            for (int i = 0; i < sectionsStatus.Count; i++)
            {
                if (j < _holders.Count && _holders[j] != null)
                    _holders[j].RecyclerView.Visibility = sectionsStatus[i] ? ViewStates.Visible : ViewStates.Gone;
                j++;
            }
        }
    }
}
