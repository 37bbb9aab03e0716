/*
 * Holds one target-role family row with a title, an arrow, a nested RecyclerView and a divider,
 * and keeps an open flag in the holder itself. The views are bound through CheeseBind attributes,
 * so Cheeseknife.Bind must run before anything touches them. A row tap flips RecyclerViewOpen,
 * which rotates the arrow, and then raises TargetRoleFamilyClicked with the adapter position.
 */
using ValvoZo.Droid.Utils;
using System;

using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using CheeseBind;
using ValvoZo.Shared.Entities.Model.TargetRole;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.TargetRole
{
    public class TargetRoleFamilyViewHolder : RecyclerView.ViewHolder
    {
        [BindView(Resource.Id.target_role_container)]
        public ConstraintLayout CategoryContainer { get; private set; }
        [BindView(Resource.Id.target_role_title)]
        public TextView CategoryTitle { get; private set; }

        [BindView(Resource.Id.target_role_arrow)]
        public ImageView Arrow { get; private set; }

        [BindView(Resource.Id.skill_reccyclerview)]
        public RecyclerView RecyclerView { get; private set; }

        [BindView(Resource.Id.item_target_role_family_bottom_line)]
        public View BottomLine { get; private set; }

        /// <summary>
        /// This flag starts false, belongs to the holder rather than to the bound item, and changes
        /// only through the setter.
        /// </summary>
        private bool _recyclerViewOpen;

        public bool RecyclerViewOpen
        {
            get
            {
                return _recyclerViewOpen;
            }

            set
            {
                _recyclerViewOpen = value;
                // Every assignment rotates the arrow, even when the value is unchanged: true calls
                // RotateView with 90 then -90, and false calls it with -90 then 90.
                if (_recyclerViewOpen)
                {
                    ViewHelper.RotateView(Arrow, 90f, -90f);
                }
                else
                {
                    ViewHelper.RotateView(Arrow, -90f, 90f);
                }
            }
        }

        public TargetRoleFamilyViewHolder(View itemView) : base(itemView)
        {
            // Fills every BindView property from itemView; the initial arrow rotation on the next
            // line depends on Arrow being set here.
            Cheeseknife.Bind(this, itemView);
            ViewHelper.RotateView(Arrow, 0f, 90f, false);
            itemView.Click += ItemView_Click;
        }

        public delegate void TargetRoleFamilyClickedHandler(int position);
        public event TargetRoleFamilyClickedHandler TargetRoleFamilyClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            // The state flips before the event is raised, so the arrow turns before subscribers
            // hear about the tap; the first tap changes the flag from false to true.
            RecyclerViewOpen = !RecyclerViewOpen;
            TargetRoleFamilyClicked?.Invoke(AdapterPosition);
        }
    }
}
