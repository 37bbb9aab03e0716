/*
 * Shows one notification from the view model: its first message as the title, its second message
 * as HTML content, its creation date, and a fixed banner image. A close button finishes the
 * screen. ViewModel.CurrentNotifications must already be set when OnCreate runs, because it is
 * read without a null check.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;
using Com.Bumptech.Glide;
using Java.Lang;

namespace ValvoZo.Droid.UI.Activity.Notification
{
	[Activity(Label = "General Notification detail", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class GeneralNotificationDetailActivity : BaseActivity<NotificationDetailViewModel>
    {
		#region IMPLEMENTATION

		protected override int LayoutId => Resource.Layout.UIGeneralNotificationDetailActivity;

		ConstraintLayout _closeButtonContainer;
		ImageView _headerImage;
		TextView _title, _content, _date;

		#endregion

		#region BASE

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_closeButtonContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_notification_close);
			_headerImage = FindViewById<ImageView>(Resource.Id.imageview_notification_shape);
			_title = FindViewById<TextView>(Resource.Id.textview_notification_title);
			_content = FindViewById<TextView>(Resource.Id.textview_notification_content);
			_date = FindViewById<TextView>(Resource.Id.textview_notification_date);

			_title.Text = ViewModel.CurrentNotifications.ContentMessage1;
			// The content is parsed as HTML only when the second message has text; otherwise the
			// content view keeps its layout text.
			if (!string.IsNullOrEmpty(ViewModel.CurrentNotifications.ContentMessage2))
				_content.TextFormatted = HtmlUtils.FromHtml(ViewModel.CurrentNotifications.ContentMessage2);
			_date.Text = DateUtils.Format(ViewModel.CurrentNotifications.DateCreation); 

            // Glide loads the banner from a fixed remote address, which is the same for every
            // notification.
            Glide.With(this).Load("https://media.example/images/notification-banner.jpg").Into(_headerImage);

            SetTranslationLabel();
		}

        void SetTranslationLabel()
        {
        }

		protected override void OnViewModelPropertyChanged(string propertyName)
		{
			base.OnViewModelPropertyChanged(propertyName);
		}

		/// <summary>
		/// The close handler is attached here and detached in UnsubscribeFromViewEvents, in pairs
		/// with the base subscription cycle.
		/// </summary>
		protected override void SubscribeToViewEvents()
		{
			base.SubscribeToViewEvents();
			_closeButtonContainer.Click += CloseButton_Click;
		}

		protected override void UnsubscribeFromViewEvents()
		{
			base.UnsubscribeFromViewEvents();
			_closeButtonContainer.Click -= CloseButton_Click;
		}

		#endregion

		#region METHODS

		void CloseButton_Click(object sender, EventArgs e)
        {
            Finish();
        }

		#endregion
    }
}
