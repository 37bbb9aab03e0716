using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.UI.Activity.Login;
using ValvoZo.Shared.Model;
using Microsoft.AppCenter.Crashes;

namespace ValvoZo.Droid.UI.Activity.MyAccount.Settings
{
	[Activity(Label = "AccountSettingsHomeActivity", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class AccountSettingsHomeActivity : BaseActivity<Shared.Settings.ViewModel.AccountSettingsHomeViewModel>
    {
		#region IMPLEMENTATION

		protected override int LayoutId => Resource.Layout.UISettingsHomeActivity;

		// Components
		ConstraintLayout _backContainer;
		TextView _title;

		// Language
		ConstraintLayout _languageContainer;
		TextView _languageTitle;
		TextView _languageValue;

		// Notifications
		ConstraintLayout _notificationsContainer;
		TextView _notificationsTitle;
		TextView _notificationsValue;

		// Logout
		ConstraintLayout _logoutContainer;

		// Close
		ConstraintLayout _closeContainer;

		// Copyright
		TextView _logoutLabel, _version, _copyright;

		#endregion

		#region BASE

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Components
			_backContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_UserSettingsActivity_button_back);
			_title = FindViewById<TextView>(Resource.Id.textView_UserSettingsActivity_button_back);

			// Language
			_languageContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_UserSettingsActivity_language);
			_languageTitle = FindViewById<TextView>(Resource.Id.textview_UserSettingsActivity_language);
			_languageValue = FindViewById<TextView>(Resource.Id.textview_UserSettingsActivity_language_detail);

			// Notifications
			_notificationsContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_UserSettingsActivity_notifications);
			_notificationsTitle = FindViewById<TextView>(Resource.Id.textview_UserSettingsActivity_notifications);
			_notificationsValue = FindViewById<TextView>(Resource.Id.textview_UserSettingsActivity_notifications_detail);

			// Close
			_closeContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_UserSettingsActivity_button_close);

			// Logout
			_logoutContainer = FindViewById<ConstraintLayout>(Resource.Id.constraintlayout_UserSettingsActivity_logout);
			_logoutLabel = FindViewById<TextView>(Resource.Id.textview_UserSettingsActivity_language_logout);
			_version = FindViewById<TextView>(Resource.Id.textview_UserSettingsActivity_version);

			// Copyright
			_copyright = FindViewById<TextView>(Resource.Id.textView_UserSettingsActivity_copyright);

			SetTranslations();
		}

		/// <summary>
		/// Only LanguageName is handled; the language value label is updated each time the view
		/// model raises that property.
		/// </summary>
		protected override void OnViewModelPropertyChanged(string propertyName)
		{
			base.OnViewModelPropertyChanged(propertyName);
			switch (propertyName)
			{
				case nameof(ViewModel.LanguageName):
					{
						_languageValue.Text = ViewModel.LanguageName;
						break;
					}
			}
		}

		protected override void UnsubscribeFromViewEvents()
		{
			base.UnsubscribeFromViewEvents();
			_backContainer.Click -= BackContainer_Click;
			_languageContainer.Click -= LanguageContainer_Click;
			_notificationsContainer.Click -= NotificationsContainer_Click;
			_logoutContainer.Click -= LogoutContainer_Click;
			_closeContainer.Click -= CloseContainer_Click;
		}

		protected override void SubscribeToViewEvents()
		{
			base.SubscribeToViewEvents();
			_backContainer.Click += BackContainer_Click;
			_languageContainer.Click += LanguageContainer_Click;
			_notificationsContainer.Click += NotificationsContainer_Click;
			_logoutContainer.Click += LogoutContainer_Click;
			_closeContainer.Click += CloseContainer_Click;
		}

		#endregion

		#region METHODS
		void BackContainer_Click(object sender, EventArgs e)
		{
			Finish();
		}

		/// <summary>
		/// Finishing first removes this screen from the back stack, so leaving the language screen
		/// does not come back here.
		/// </summary>
		void LanguageContainer_Click(object sender, EventArgs e)
		{
			Finish();
			StartActivity(typeof(AccountSettingsLanguageActivity));
		}

		void NotificationsContainer_Click(object sender, EventArgs e)
		{
			Finish();
			StartActivity(typeof(AccountSettingsNotificationsActivity));
		}

		void CloseContainer_Click(object sender, EventArgs e)
		{
			Finish();
		}

		void LogoutContainer_Click(object sender, EventArgs e)
		{
			// Disconnect individual 
			ViewModel.Logout();

#pragma warning disable CS0618 // Type or member is obsolete
			Intent intent = new Intent(ApplicationContext, typeof(LoginActivity));
#pragma warning restore CS0618 // Type or member is obsolete
			// NewTask together with ClearTask drops every activity in the current task, so
			// pressing back from the login screen cannot return to the logged-in screens.
			intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
			StartActivity(intent);
		}

		#endregion

		#region LOGIC

		/// <summary>
		/// Fills the version line and all labels from the translation table.
		/// </summary>
		void SetTranslations()
		{
            try
            {
                // The version name comes from the package info. A NullReferenceException here is
                // reported to App Center Crashes, and a missing package only prints its stack
                // trace, so in either case the labels below are still set.
                string version = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionName;
                this._version.Text = Translation.Instance.Translations["VERSION_SETTINGS"] + " " + version;
            }
            catch (NullReferenceException e)
            {
                Crashes.TrackError(e);
            }
            catch (PackageManager.NameNotFoundException e)
            {
                e.PrintStackTrace();
            }
			// If any label view was not found, the screen restarts itself with its own Intent and
			// returns before any label is written.
			if (_title == null || _languageTitle == null || _notificationsTitle == null || _notificationsValue == null || _copyright == null || _logoutLabel == null)
			{
				Finish();
				StartActivity(Intent);
				return;
			}
			_title.Text = Translation.Instance.Translations["SETTINGS_TITLE"];
			_languageTitle.Text = Translation.Instance.Translations["MOBILE_SETTINGS_LANGUAGE"];
			_notificationsTitle.Text = Translation.Instance.Translations["MOBILE_SETTINGS_NOTIFICATIONS"];
			// The notifications detail text is left empty here.
			_notificationsValue.Text = "";
			_copyright.Text = Translation.Instance.Translations["FENTAVIO_COPYRIGHT"];
			_logoutLabel.Text = Translation.Instance.Translations["LOGOUT"];
		}
		#endregion
    }
}
