/*
 * Holds the add-custom-silent-notification row and exposes its image, label and divider for the
 * adapter to fill. Tapping the container raises Clicked with the adapter position.
 */
using System;

using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ValvoZo.Droid.UI.Adapter.ViewHolder.Settings
{
    public class SettingsCustomAddSilentNotificationViewHolder : RecyclerView.ViewHolder
    {
        public ImageView AddCustomImage { get; private set; }
        public TextView AddCustomLabel { get; private set; }
        public View BottomLine { get; private set; }
        public ConstraintLayout AddCustomContainer { get; private set; }

        public SettingsCustomAddSilentNotificationViewHolder(View itemView) : base(itemView)
        {
            AddCustomImage = ItemView.FindViewById<ImageView>(Resource.Id.add_custom_silent_image);
            AddCustomLabel = ItemView.FindViewById<TextView>(Resource.Id.add_custom_silent_label);
            BottomLine = ItemView.FindViewById<View>(Resource.Id.item_add_custom_notificaitons_bottom_line);
            AddCustomContainer = ItemView.FindViewById<ConstraintLayout>(Resource.Id.add_custom_silent_notification_container);

            // The click is attached to AddCustomContainer rather than ItemView, so only taps
            // inside that layout raise Clicked.
            AddCustomContainer.Click += Element_Clicked;
        }

        public delegate void ClickedHandler(int position);
        public event ClickedHandler Clicked;

        private void Element_Clicked(object sender, EventArgs e)
        {
            // AdapterPosition is read when the tap happens and forwarded unchanged.
            Clicked?.Invoke(AdapterPosition);
        }
    }
}
