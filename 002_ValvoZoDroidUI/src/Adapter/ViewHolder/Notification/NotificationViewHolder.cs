/*
 * Holds the views of one notification row, reports taps as NotificationClicked with the adapter
 * position, and keeps the unread marker in step with the bound notification. PropertyChanged has
 * the shape of a PropertyChangedEventHandler, so it can be subscribed to a notification entity.
 * When that entity raises a change, the work is posted to the UI thread through the current
 * activity, and Update then shows or hides NotificationCircle. Only the Status property is acted
 * on.
 */
using System;
using System.ComponentModel;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;
using ValvoZo.Shared.Model.Enum.Notification;
using Plugin.CurrentActivity;
using NotificationEntity = ValvoZo.Shared.Entities.Model.Notification.Notification;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Notification
{
    public class NotificationViewHolder : RecyclerView.ViewHolder
    {

        public TextView NotificationContent;
        public TextView NotificationDate;
        public RoundedImageView Image;
        public ImageView NotificationCircle;
        public ImageView CategoryIV;
        public View Separator;
        public ConstraintLayout CategoryCL;

        /// <summary>
        /// The handler is invoked with the adapter position only; subscribers look the notification
        /// up themselves.
        /// </summary>
        public event NotificationViewHolder.FeedbackReceivedClickedHandler NotificationClicked; 
        public delegate void FeedbackReceivedClickedHandler(int position);

        public NotificationViewHolder(View itemView) : base(itemView)
        {
            this.NotificationContent = this.ItemView.FindViewById<TextView>(Resource.Id.item_notification_content_tv);
            this.NotificationDate = this.ItemView.FindViewById<TextView>(Resource.Id.item_notification_date_tv);
            this.Image = this.ItemView.FindViewById<RoundedImageView>(Resource.Id.item_notification_triv);
            this.NotificationCircle = this.ItemView.FindViewById<ImageView>(Resource.Id.item_notification_circle_iv);
            this.CategoryIV = this.ItemView.FindViewById<ImageView>(Resource.Id.item_notification_category_iv);
            this.Separator = this.ItemView.FindViewById<View>(Resource.Id.item_notification_separator);
            this.CategoryCL = this.ItemView.FindViewById<ConstraintLayout>(Resource.Id.item_notification_category_cl);

            this.ItemView.Click += ItemView_Click;
        }
        
        
        /// <summary>
        /// Gone takes the separator out of layout entirely. Nothing in this class sets it back, so
        /// a recycled holder keeps it hidden unless the adapter restores its Visibility.
        /// </summary>
        public void RemoveSeparator()
        {
            this.Separator.Visibility = ViewStates.Gone;
        }


        private void ItemView_Click(object sender, EventArgs e)
        {
            // No -1 check is made, so subscribers can receive RecyclerView.NoPosition if the row
            // is tapped while it is being removed.
            this.NotificationClicked?.Invoke(this.AdapterPosition);
        }



        /// <summary>
        /// May be called from any thread. View properties must be changed on the UI thread, so the
        /// update is posted through the current activity rather than done here.
        /// </summary>
        public void PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CrossCurrentActivity.Current.Activity.RunOnUiThread(() => Update(sender, e));
        }


        private void Update(object sender, PropertyChangedEventArgs e)
        {
            // The cast yields null if sender is not a notification entity, so the Status case
            // relies on the entity itself being the sender.
            NotificationEntity notification = sender as NotificationEntity;

            // Property names other than Status fall through the switch and leave the row
            // unchanged.
            switch (e.PropertyName)
            {
                case nameof(NotificationEntity.Status):
                    // Read hides the circle with Invisible rather than Gone, so it keeps its
                    // layout space and the row content does not shift; any other status shows it.
                    this.NotificationCircle.Visibility = notification.Status == NotificationStatus.Read ? ViewStates.Invisible : ViewStates.Visible;
                    break;
            }
        }
    }
}
