/*
 * Builds the silent-notification settings list from a mix of predefined and custom intervals,
 * picking one of three row layouts per item. GetItemViewType inspects each interval and
 * OnCreateViewHolder inflates the matching layout and hooks one holder event. OnBindViewHolder
 * then fills the row by testing the holder's class. A custom interval shows as a dated row with a
 * remove action, or as an add-custom row when it is unchecked or has no dates. Predefined
 * intervals show a description and a checkbox, and holder events become adapter events, some
 * carrying the interval found by position.
 */
using System;
using System.Collections.Generic;

using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Settings;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Settings
{
    public class SettingsSilentNotificationAdapter : RecyclerView.Adapter
    {
        private List<SettingsPushNotificationInterval> _notificationIntervalsList;

        public delegate void AddCustomIntervalClickedHandler();
        public event AddCustomIntervalClickedHandler AddCustomIntervalClicked;

        public delegate void CheckBoxCheckedHandler(SettingsPushNotificationInterval interval, bool isChecked);
        public event CheckBoxCheckedHandler CheckBoxChecked;

        public delegate void CustomIntervalClickedHandler(SettingsPushNotificationInterval interval);
        public event CustomIntervalClickedHandler CustomIntervalClicked;

        public delegate void RemoveClickedHandler();
        public event RemoveClickedHandler RemoveClicked;

        public SettingsSilentNotificationAdapter(List<SettingsPushNotificationInterval> notificationIntervalsList)
        {
            _notificationIntervalsList = notificationIntervalsList;
        }

        private void _notifications_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override int ItemCount => _notificationIntervalsList.Count;

        /// <summary>
        /// These view-type ids are returned by GetItemViewType and matched in OnCreateViewHolder.
        /// VIEW_TYPE_PREDEFINED is left at its default of 0, so the three ids are 1, 2 and 0.
        /// </summary>
        private int VIEW_TYPE_CUSTOM = 1;
        private int VIEW_TYPE_ADD_CUSTOM = 2;
        private int VIEW_TYPE_PREDEFINED;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            if (viewHolder is SettingsCustomSilentNotificationViewHolder)
            {
                // This holder class is created only for VIEW_TYPE_CUSTOM, which is returned only
                // for SettingsPushNotificationCustomInterval items, so the cast matches the item.
                var interval = _notificationIntervalsList[position] as SettingsPushNotificationCustomInterval;
                var holder = viewHolder as SettingsCustomSilentNotificationViewHolder;
                // Dates are written only when both are set and the interval is checked; otherwise
                // the date texts are not touched.
                if (interval.CustomStartDate != null && interval.CustomEndDate != null && interval.IsChecked)
                {
                    DateTime startDate = (DateTime)interval.CustomStartDate;
                    DateTime endDate = (DateTime)interval.CustomEndDate;

                    // ToLocalTime converts from UTC unless the value is already Local, and the
                    // patterns follow the current culture. For example, a start of 14:05 UTC in a
                    // UTC+1 zone shows as 15:05.
                    string startDateIn = startDate.ToLocalTime().ToString("MMM dd, yyyy");
                    string startDateAt = startDate.ToLocalTime().ToString("HH:mm");
                    string endDateIn = endDate.ToLocalTime().ToString("MMM dd, yyyy");
                    string endDateAt = endDate.ToLocalTime().ToString("HH:mm");

                    holder.StartDate.Text = Translation.Instance.Translations["FROM"] + " " + startDateIn + " " + Translation.Instance.Translations["AT"] + " " + startDateAt;
                    holder.EndDate.Text = Translation.Instance.Translations["TO"] + " " + endDateIn + " " + Translation.Instance.Translations["AT"] + " " + endDateAt;
                }
            }
            else if (viewHolder is SettingsSilentNotificationViewHolder)
            {
                var interval = _notificationIntervalsList[position] as SettingsPushNotificationPredefinedInterval;
                var holder = viewHolder as SettingsSilentNotificationViewHolder;

                // A Type other than DAY or HOUR leaves the description untouched, but the checkbox
                // is still set.
                if(interval.Type == PushNotificationSilentTypeEnum.DAY)
                {
                    // The bounds are read as DayOfWeek values, where 0 is Sunday and 6 is
                    // Saturday, so start 1 and end 5 give "Monday - Friday".
                    var intervalStart = Enum.GetName(typeof(DayOfWeek), interval.IntervalStart);
                    var intervalEnd = Enum.GetName(typeof(DayOfWeek), interval.IntervalEnd);

                    // A Saturday-to-Sunday interval shows the translated TURN_OFF_WEEKEND label
                    // instead of day names.
                    if(interval.IntervalStart == 6 && interval.IntervalEnd == 0)
                    {
                        holder.Description.Text = Translation.Instance.Translations["TURN_OFF_WEEKEND"];
                    }
                    else
                    {
                        holder.Description.Text = intervalStart + " - " + intervalEnd;
                    }
                }
                else if(interval.Type == PushNotificationSilentTypeEnum.HOUR)
                {
                    // Hours are printed without padding, so start 22 and end 7 give "22:00 -
                    // 7:00".
                    holder.Description.Text = interval.IntervalStart.ToString() + ":00 - " + interval.IntervalEnd.ToString() + ":00";
                }

                // The checkbox is set from the model on every bind, so a recycled row does not
                // keep another interval's state.
                holder.SetChecked(interval.IsChecked);
            }
            else if(viewHolder is SettingsCustomAddSilentNotificationViewHolder)
            {
                (viewHolder as SettingsCustomAddSilentNotificationViewHolder).AddCustomLabel.Text = Translation.Instance.Translations[("CUSTOM")];
            }
        }

        /// <summary>
        /// An unmatched viewType leaves holder null; GetItemViewType only produces the three ids
        /// handled here.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            RecyclerView.ViewHolder holder = null;

            if (viewType == VIEW_TYPE_CUSTOM)
            {
                var holder2 = new SettingsCustomSilentNotificationViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_settings_silent_notification_custom, parent, false));
                // Dated custom rows only expose removal, which is reported without any position or
                // interval.
                holder2.RemoveClicked += SettingsCustomSilentNotificationViewHolder_RemoveClicked;
                holder = holder2;
            }
            else if (viewType == VIEW_TYPE_ADD_CUSTOM)
            {
                var holder2 = new SettingsCustomAddSilentNotificationViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_settings_silent_notification_add_custom, parent, false));
                // Tapping the add-custom row raises CustomIntervalClicked with the interval at the
                // reported position.
                holder2.Clicked += SettingsCustomSilentNotificationViewHolder_Clicked;
                holder = holder2;
            }
            else if (viewType == VIEW_TYPE_PREDEFINED)
            {
                var holder2 = new SettingsSilentNotificationViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_settings_silent_notification, parent, false));
                // A checkbox toggle is sent up with the interval at the reported position and the
                // new checked state.
                holder2.CheckBoxChecked += Holder_CheckBoxChecked;
                holder = holder2;
            }

            return holder;
        }

        private void SettingsCustomSilentNotificationViewHolder_Clicked(int position)
        {
            CustomIntervalClicked?.Invoke(_notificationIntervalsList[position]);
        }

        private void SettingsCustomSilentNotificationViewHolder_RemoveClicked(int position)
        {
            RemoveClicked?.Invoke();
        }

        private void Holder_CheckBoxChecked(int position, bool isChecked)
        {
            CheckBoxChecked?.Invoke(_notificationIntervalsList[position], isChecked);
        }

        public override int GetItemViewType(int position)
        {
            var interval = _notificationIntervalsList[position];

            if (interval is SettingsPushNotificationCustomInterval)
            {
                var customInterval = interval as SettingsPushNotificationCustomInterval;

                // Add-custom is chosen when the interval is unchecked, or when both dates are null
                // or default. A checked interval with at least one real date gets the dated row;
                // for example, checked with start set and end null gives VIEW_TYPE_CUSTOM.
                if (!customInterval.IsChecked || ((customInterval.CustomStartDate == null || customInterval.CustomStartDate == default(DateTime)) && (customInterval.CustomEndDate == null || customInterval.CustomEndDate == default(DateTime))))
                {
                    return VIEW_TYPE_ADD_CUSTOM;
                }

                return VIEW_TYPE_CUSTOM;
            }

            // Any other interval class, including SettingsPushNotificationPredefinedInterval, maps
            // to the predefined layout.
            return VIEW_TYPE_PREDEFINED;
        }
    }
}
