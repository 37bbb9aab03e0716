/*
 * Lists notification settings per subject, each row with a translated title and two switches: one
 * for email, one for push. The constructor subscribes to the collection, so changes redraw the
 * list. A toggled switch reaches the adapter from SettingsNotificationViewHolder as a position and
 * a checked flag. Holder_EmailChecked and Holder_PushChecked look up the SettingsNotification at
 * that position and raise EmailChecked or PushChecked. The adapter itself never changes the model.
 */
using System.Collections.Specialized;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Model;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Settings;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Droid.UI.Adapter.Settings
{
    public class SettingsNotificationAdapter : RecyclerView.Adapter
    {
        CustomObservableCollection<SettingsNotification> _notifications;

        public event EmailClickedHandler EmailChecked;
        public delegate void EmailClickedHandler(SettingsNotification settingsNotification, bool isChecked);

        public event InAppClickedHandler PushChecked;
        public delegate void InAppClickedHandler(SettingsNotification settingsNotification, bool isChecked);

        public SettingsNotificationAdapter(CustomObservableCollection<SettingsNotification> notifications)
        {
            _notifications = notifications;
            _notifications.CollectionChanged += _notifications_CollectionChanged;
        }

        void _notifications_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyDataSetChanged();
        }

        public override int ItemCount => _notifications.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            SettingsNotificationViewHolder holder = viewHolder as SettingsNotificationViewHolder;
            SettingsNotification model = _notifications[position];

            // Development, Assignment and Feedback take their titles from translations with the
            // first letter upper-cased, e.g. a DEVELOPMENT_TITLE of "development" shows
            // "Development". Communications uses a fixed English title.
            switch (model.Subject)
            {
                case NotificationSettingSubjectEnum.Development:
                    {
                        holder.Title.Text = Translation.Instance.Translations["DEVELOPMENT_TITLE"].FirstCharToUpper();
                        break;
                    }
                case NotificationSettingSubjectEnum.Assignment:
                    {
                        holder.Title.Text = Translation.Instance.Translations["ASSIGNMENTS_TITLE"].FirstCharToUpper();
                        break;
                    }
                case NotificationSettingSubjectEnum.Feedback:
                    {
                        holder.Title.Text = Translation.Instance.Translations["FEEDBACKS_TITLE"].FirstCharToUpper();
                        break;
                    }
                case NotificationSettingSubjectEnum.Communications:
                    {
                        holder.Title.Text = "Communications";
                        break;
                    }
            }

            holder.PushLabel.Text = "Notification push";
            holder.EmailLabel.Text = Translation.Instance.Translations["EMAIL"];

            // Both switch states are set from the model on every bind, so a recycled row never
            // keeps another subject's choices.
            holder.SetEmailChecked(model.IsMailActive);
            holder.SetPushChecked(model.IsPushActive);

            // The last row loses its separator, and all others show it.
            holder.BottomLine.Visibility = position == _notifications.Count - 1 ? ViewStates.Gone : ViewStates.Visible;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.layout_settings_notification_item, parent, false);
            SettingsNotificationViewHolder vh = new SettingsNotificationViewHolder(itemView);
            vh.EmailChecked += Holder_EmailChecked;
            vh.PushChecked += Holder_PushChecked;

            return vh;
        }

        void Holder_PushChecked(int position, bool isChecked)
        {
            // Looks up the model at click time by the position the holder reports, so listeners
            // receive the setting itself rather than an index.
            PushChecked?.Invoke(_notifications[position], isChecked);
        }

        void Holder_EmailChecked(int position, bool isChecked)
        {
            EmailChecked?.Invoke(_notifications[position], isChecked);
        }
    }
}
