/*
 * Shows one notification setting row with separate push and email checkboxes, reports user changes
 * through PushChecked and EmailChecked with the row's position, and greys each label whose box is
 * off. SetEmailChecked and SetPushChecked let the adapter apply stored state without raising those
 * events, by detaching the handler around the assignment. After every change, ChangeTitleColor
 * greys the title only when both boxes are off.
 */
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using Android.Support.V7.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Settings
{
    public class SettingsNotificationViewHolder : RecyclerView.ViewHolder
    {
        public TextView Title { get; private set; }
        public TextView Description { get; private set; }
        public TextView PushLabel { get; private set; }
        public TextView EmailLabel { get; private set; }
        public CheckBox PushCheckBox { get; private set; }
        public CheckBox EmailCheckBox { get; private set; }
        public View BottomLine { get; private set; }

        public event SettingsNotificationViewHolder.EmailClickedHandler EmailChecked; 
        public delegate void EmailClickedHandler(int position, bool isChecked);

        public event SettingsNotificationViewHolder.InAppClickedHandler PushChecked;
        public delegate void InAppClickedHandler(int position, bool isChecked);

        /// <summary>
        /// The handlers are attached once here. Assigning Checked directly anywhere other than the
        /// two Set methods raises them as if the user had tapped.
        /// </summary>
        public SettingsNotificationViewHolder(View itemView) : base(itemView)
        {
            Title = ItemView.FindViewById<TextView>(Resource.Id.item_settings_notification_title);
            Description = ItemView.FindViewById<TextView>(Resource.Id.item_settings_notification_description);
            PushLabel = ItemView.FindViewById<TextView>(Resource.Id.item_settings_notification_email_push_label);
            EmailLabel = ItemView.FindViewById<TextView>(Resource.Id.item_settings_notification_email_label);
            PushCheckBox = ItemView.FindViewById<CheckBox>(Resource.Id.item_settings_notification_in_upp_check);
            EmailCheckBox = ItemView.FindViewById<CheckBox>(Resource.Id.item_settings_notification_email_check);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_settings_notification_bottom_line);

            PushCheckBox.CheckedChange += this.PushCheckBox_CheckedChange;
            EmailCheckBox.CheckedChange += this.EmailCheckBox_CheckedChange;
        }


        /// <summary>
        /// The label colour follows isCheck even when the box already holds that value, which keeps
        /// a recycled row's colours in step.
        /// </summary>
        public void SetEmailChecked(bool isCheck)
        {
            EmailLabel.SetTextColor(isCheck ? ColorHelper.GreyishBrown : ColorHelper.PurpleyGrey);

            // Setting Checked fires CheckedChange. Detaching first keeps a bind from being
            // reported to EmailChecked subscribers, and reattaching afterwards keeps later user
            // taps reported.
            EmailCheckBox.CheckedChange -= this.EmailCheckBox_CheckedChange;

            EmailCheckBox.Checked = isCheck;

            EmailCheckBox.CheckedChange += this.EmailCheckBox_CheckedChange;

            // Runs after the box is set, because the title colour reads both boxes' current state.
            this.ChangeTitleColor();
        }


        public void SetPushChecked(bool isCheck)
        {
            // Same order as SetEmailChecked: colour the label, set the box without the handler,
            // then recolour the title.
            PushLabel.SetTextColor(isCheck ? ColorHelper.GreyishBrown : ColorHelper.PurpleyGrey);

            PushCheckBox.CheckedChange -= this.PushCheckBox_CheckedChange;

            PushCheckBox.Checked = isCheck;

            PushCheckBox.CheckedChange += this.PushCheckBox_CheckedChange;

            this.ChangeTitleColor();
        }


        private void EmailCheckBox_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Subscribers run before the label and title colours are updated.
            this.EmailChecked?.Invoke(this.AdapterPosition, e.IsChecked);

            this.EmailLabel.SetTextColor(e.IsChecked ? ColorHelper.GreyishBrown : ColorHelper.PurpleyGrey);

            this.ChangeTitleColor();
        }


        private void PushCheckBox_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            this.PushChecked?.Invoke(this.AdapterPosition, e.IsChecked);

            this.PushLabel.SetTextColor(e.IsChecked ? ColorHelper.GreyishBrown : ColorHelper.PurpleyGrey);

            this.ChangeTitleColor();
        }


        private void ChangeTitleColor()
        {
            // For example, push on and email off leaves the title GreyishBrown; only both off
            // gives PurpleyGrey.
            if (!this.PushCheckBox.Checked && !this.EmailCheckBox.Checked)
            {
                this.Title.SetTextColor(ColorHelper.PurpleyGrey);
                return;
            }

            this.Title.SetTextColor(ColorHelper.GreyishBrown);
        }
    }
}
