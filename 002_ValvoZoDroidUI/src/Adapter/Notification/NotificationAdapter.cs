/*
 * Shows a list of notifications in a RecyclerView, one row per entry in the list it is given.
 * OnCreateViewHolder inflates a row and forwards its taps through the adapter's
 * NotificationClicked event. OnBindViewHolder fills the row and hooks the notification's
 * PropertyChanged to the holder, so the unread dot can change after binding.
 */
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.ViewHolder.Notification;
using ValvoZo.Shared.Model.Enum.Notification;
using NotificationEntity = ValvoZo.Shared.Entities.Model.Notification.Notification;

namespace ValvoZo.Droid.UI.Adapter.Notification
{
    /// <summary>
    /// Notification rows: author photo, text, date and an unread dot that follows the
    /// notification's Status through the holder's PropertyChanged handler.
    /// </summary>
    public class NotificationAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// The caller's list itself, not a copy. ItemCount and binding read it directly, so the
        /// adapter sees any later change to it.
        /// </summary>
        private readonly List<NotificationEntity> _notifications;

        public NotificationAdapter(List<NotificationEntity> notifications)
        {
            _notifications = notifications;
        }

        public override int ItemCount
        {
            get { return _notifications.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            NotificationEntity notification = _notifications[position];
            NotificationViewHolder notificationViewHolder = holder as NotificationViewHolder;
            notificationViewHolder.NotificationContent.Text = notification.Description;
            notificationViewHolder.NotificationDate.Text = DateUtils.Format(notification.DateCreation);
            // Only a Read status hides the dot, and Invisible keeps its space. Any other status
            // shows it.
            notificationViewHolder.NotificationCircle.Visibility = notification.Status == NotificationStatus.Read ? ViewStates.Invisible : ViewStates.Visible;
            // Author may be null, and then a null image is passed on.
            GlideUtils.LoadUserImageWithGlide(holder.ItemView.Context, notification.Author?.Image, notificationViewHolder.Image);
            // A row counts as last by its index, e.g. index 4 of 5 notifications.
            if (position == _notifications.Count - 1)
                notificationViewHolder.RemoveSeparator();

            // Removed first, so binding the same pair again leaves a single handler.
            notification.PropertyChanged -= notificationViewHolder.PropertyChanged;
            // Lets the holder react to later Status changes without a rebind.
            notification.PropertyChanged += notificationViewHolder.PropertyChanged;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.row_notification, parent, false);
            NotificationViewHolder viewHolder = new NotificationViewHolder(itemView);
            // Each new holder reports its tapped position here, and the adapter raises its own
            // event with it.
            viewHolder.NotificationClicked += OnNotificationClick;
            return viewHolder;
        }

        public delegate void NotificationClickedHandler(int position);
        public event NotificationClickedHandler NotificationClicked;

        private void OnNotificationClick(int position)
        {
            // With no subscriber the tap is ignored.
            NotificationClicked?.Invoke(position);
        }
    }
}
