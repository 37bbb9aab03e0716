/*
 * Shows one silent-notification setting row with a single checkbox and its description, reports
 * user changes through CheckBoxChecked with the row's position, and greys the description when the
 * box is off. SetChecked applies stored state without raising the event by detaching the handler
 * around the assignment.
 */
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using Android.Support.V7.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Settings
{
    public class SettingsSilentNotificationViewHolder: RecyclerView.ViewHolder
    {
        public TextView Description { get; private set; }
        public CheckBox CheckBox { get; private set; }
        public View BottomLine { get; private set; }

        public event SettingsSilentNotificationViewHolder.CheckBoxCheckedHandler CheckBoxChecked; 
        public delegate void CheckBoxCheckedHandler(int position, bool isChecked);


        public SettingsSilentNotificationViewHolder(View itemView) : base(itemView)
        {
            Description = ItemView.FindViewById<TextView>(Resource.Id.item_settings_silent_notification_check_title);
            CheckBox = ItemView.FindViewById<CheckBox>(Resource.Id.item_settings_silent_notification_check);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_settings_silent_notification_bottom_line);

            CheckBox.CheckedChange += this.CheckBox_CheckedChange;
        }

        /// <summary>
        /// The adapter should call this rather than set CheckBox.Checked directly, which would
        /// raise CheckBoxChecked as a user change.
        /// </summary>
        public void SetChecked(bool isCheck)
        {
            Description.SetTextColor(isCheck ? ColorHelper.GreyishBrown : ColorHelper.PurpleyGrey);

            // Detaching the handler for this one assignment keeps binding silent; it is reattached
            // at once so later taps are still reported.
            CheckBox.CheckedChange -= this.CheckBox_CheckedChange;

            CheckBox.Checked = isCheck;

            CheckBox.CheckedChange += this.CheckBox_CheckedChange;

            this.ChangeTitleColor();
        }


        private void CheckBox_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Subscribers run before the description colour changes.
            this.CheckBoxChecked?.Invoke(this.AdapterPosition, e.IsChecked);

            this.Description.SetTextColor(e.IsChecked ? ColorHelper.GreyishBrown : ColorHelper.PurpleyGrey);

            this.ChangeTitleColor();
        }


        /// <summary>
        /// Colours Description from the box's current state: PurpleyGrey when the box is off and
        /// GreyishBrown when it is on.
        /// </summary>
        private void ChangeTitleColor()
        {
            if (!this.CheckBox.Checked)
            {
                this.Description.SetTextColor(ColorHelper.PurpleyGrey);
                return;
            }

            this.Description.SetTextColor(ColorHelper.GreyishBrown);
        }
    }
}
