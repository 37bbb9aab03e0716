/*
 * Holds the name, objective count and divider of one target-role row, and raises TargetRoleClicked
 * with the adapter position when the row is tapped.
 */
using System;

using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.TargetRole
{
    public class TargetRoleViewHolder : RecyclerView.ViewHolder
    {
        public View BottomLine { get; private set; }
        public TextView Name { get; private set; }
        public TextView NumberOfObjective { get; private set; }

        public TargetRoleViewHolder(View itemView) : base(itemView)
        {
            // Attaching the handler before the lookups is harmless, because it only reads
            // AdapterPosition when a tap happens.
            ItemView.Click += ItemView_Click;
            Name = ItemView.FindViewById<TextView>(Resource.Id.item_target_role_name);
            NumberOfObjective = ItemView.FindViewById<TextView>(Resource.Id.item_target_role_number_of_objective);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_target_role_bottom_line);
        }

        public delegate void TargetRoleClickedHandler(int position);
        public event TargetRoleClickedHandler TargetRoleClicked;

        private void ItemView_Click(object sender, EventArgs e)
        {
            // Taps that arrive while the holder has no position (-1) are dropped.
            if (AdapterPosition != -1)
            {
                TargetRoleClicked?.Invoke(AdapterPosition);
            }
        }
    }
}
