/*
 * Lets the user pick a start and end date, each with an optional time of day, for a custom silent
 * interval, and sends the result to the view model. The date pickers and the time pickers write
 * into separate fields. After every pick, TrySetTime merges the stored hours and minutes into
 * whichever dates exist, so dates and times can be chosen in any order. CheckConfirmButton then
 * enables saving only when both dates are set, and a time that was never chosen counts as
 * midnight. Saving converts both values to UTC, awaits the view model update and closes the
 * screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using TagView;

namespace ValvoZo.Droid.UI.Activity.MyAccount.Settings
{
	[Activity(Label = "AccountSettingsAddCustomSilentIntervalNotificationsActivity", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class AccountSettingsAddCustomSilentIntervalNotificationsActivity : BaseActivity<Shared.Settings.ViewModel.AccountSettingsAddCustomSilentIntervalNotificationsViewModel>
    {
		#region IMPLEMENTATION

		protected override int LayoutId => Resource.Layout.UISettingsAddCustomSilentIntervalNotificationsActivity;
		protected override bool IsSwipeToCloseEnabled => false;
		
		#endregion

		#region BASE

		[CheeseBind.BindView(Resource.Id.constraintlayout_notifications_add_interval_button_back)]
		ConstraintLayout _backContainer;
		[CheeseBind.BindView(Resource.Id.textView_notifications_add_interval_button_back)]
		TextView _titlePage;
		[CheeseBind.BindView(Resource.Id.textview_UserSettingsActivity_notifications_detail)]
		TextView _titleLabel;
		[CheeseBind.BindView(Resource.Id.textview_notifications_add_interval_from)]
        TextView _label_from;
		[CheeseBind.BindView(Resource.Id.textview_notifications_add_interval_to)]
		TextView _label_to;
		/// <summary>
		/// _save and _saveButton are bound to the same view id; SetTranslations writes the label
		/// through _save, while the enable state and the click handler go through _saveButton.
		/// </summary>
		[CheeseBind.BindView(Resource.Id.button_notifications_add_interval_confirm)]
		Button _save;

		// Container

		[CheeseBind.BindView(Resource.Id.constraintlayout_notifications_add_interval_from)]
		ConstraintLayout _startDateContainer;
		[CheeseBind.BindView(Resource.Id.constraintlayout_notifications_add_interval_to)]
		ConstraintLayout _endDateContainer;
		[CheeseBind.BindView(Resource.Id.constraintlayout_notifications_add_interval_start_time)]
		ConstraintLayout _startTimeContainer;
		[CheeseBind.BindView(Resource.Id.constraintlayout_notifications_add_interval_end_time)]
		ConstraintLayout _endTimeContainer;

		// Text

		[CheeseBind.BindView(Resource.Id.textview_notifications_add_interval_start_date)]
		TextView _startDateText;
		[CheeseBind.BindView(Resource.Id.textview_notifications_add_interval_end_date)]
		TextView _endDateText;
		[CheeseBind.BindView(Resource.Id.textview_notifications_add_interval_start_time)]
		TextView _startTimeText;
		[CheeseBind.BindView(Resource.Id.textview_notifications_add_interval_end_time)]
		TextView _endTimeText;
		[CheeseBind.BindView(Resource.Id.button_notifications_add_interval_confirm)]
		Button _saveButton;

		#endregion

		#region ATTRIBUTS

		/// <summary>
		/// Chosen start and end dates, null until a date is picked; together they decide whether
		/// saving is allowed. After TrySetTime each holds its date combined with the matching hours
		/// and minutes.
		/// </summary>
		DateTime? _startDateDT;
		DateTime? _endDateDT;

		/// <summary>
		/// Time parts from the time pickers, kept apart from the dates so that a time picked first
		/// is still applied once its date arrives; they stay 0 (midnight) when no time is chosen.
		/// </summary>
		int _startDateHours, _startDateMinutes;
		int _endDateHours, _endDateMinutes;

		#endregion

		#region BASE

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			// Views must be bound before DisableConfirmButton and SetTranslations touch them.
			CheeseBind.Cheeseknife.Bind(this);

			// Saving starts disabled because neither date has been chosen yet.
			DisableConfirmButton();
			SetTranslations();

			// The picker containers are hooked here once, while the back and save handlers go
			// through SubscribeToViewEvents and are detached in UnsubscribeFromViewEvents.
			_startDateContainer.Click += StartDateContainer_Click;
			_startTimeContainer.Click += StartTimeContainer_Click;

			_endDateContainer.Click += EndDateContainer_Click;
			_endTimeContainer.Click += EndTimeContainer_Click;
		}

		protected override void UnsubscribeFromViewEvents()
		{
			base.UnsubscribeFromViewEvents();
			_backContainer.Click -= BackContainer_Click;
			_saveButton.Click -= SaveButton_Click;
		}

		protected override void SubscribeToViewEvents()
		{
			base.SubscribeToViewEvents();
			_backContainer.Click += BackContainer_Click;
			_saveButton.Click += SaveButton_Click;
		}

		#endregion

		#region METHODS

		// DATE
		void StartDateContainer_Click(object sender, EventArgs e)
		{
			// The picked value replaces any earlier start date, then TrySetTime re-applies the
			// stored start time to it.
			Fragments.DatePickerFragment.NewInstance(delegate (DateTime time)
			{
				_startDateText.Text = DateUtils.Format(time);
				_startDateDT = time;
				TrySetTime();
				CheckConfirmButton();
			}).Show(FragmentManager, Fragments.DatePickerFragment.TAG);
		}
		void EndDateContainer_Click(object sender, EventArgs e)
		{
			Fragments.DatePickerFragment.NewInstance(delegate (DateTime time)
			{
				_endDateText.Text = DateUtils.Format(time);
				_endDateDT = time;
				TrySetTime();
				CheckConfirmButton();
			}).Show(FragmentManager, Fragments.DatePickerFragment.TAG);
		}

		// TIME
		void StartTimeContainer_Click(object sender, EventArgs e)
		{
			// Example: picking 9:05 shows "09 : 05" and stores 9 and 5; if a start date exists it
			// becomes that day at 09:05, otherwise the time waits until a date is picked.
			Fragments.TimePickerFragment.NewInstance(delegate (Model.TimerPickerObject time)
			{
				string hourOfDay = GetStringNumber(time.HourOfDay);
				string minute = GetStringNumber(time.Minute);
				_startTimeText.Text = hourOfDay + " : " + minute;
				_startDateHours = time.HourOfDay;
				_startDateMinutes = time.Minute;
				TrySetTime();
				CheckConfirmButton();
			}).Show(FragmentManager, Fragments.DatePickerFragment.TAG);
		}
		void EndTimeContainer_Click(object sender, EventArgs e)
		{
			Fragments.TimePickerFragment.NewInstance(delegate (Model.TimerPickerObject time)
			{
				string hourOfDay = GetStringNumber(time.HourOfDay);
				string minute = GetStringNumber(time.Minute);
				_endTimeText.Text = hourOfDay + " : " + minute;
				_endDateHours = time.HourOfDay;
				_endDateMinutes = time.Minute;
				TrySetTime();
				CheckConfirmButton();
			}).Show(FragmentManager, Fragments.DatePickerFragment.TAG);
		}

		/// <summary>
		/// Rebuilds each existing date as its midnight plus the stored time, so repeated calls give
		/// the same result and an earlier time is replaced rather than added; a date already at
		/// 10:30 with 8:15 stored becomes the same day at 08:15.
		/// </summary>
		void TrySetTime()
		{
			if (_startDateDT.HasValue)
			{
				TimeSpan ts = new TimeSpan(_startDateHours, _startDateMinutes, 0);
				_startDateDT = _startDateDT?.Date + ts;
			}
			if (_endDateDT.HasValue)
			{
				TimeSpan ts2 = new TimeSpan(_endDateHours, _endDateMinutes, 0);
				_endDateDT = _endDateDT?.Date + ts2;
			}
		}

		/// <summary>
		/// Resets both dates, all four time parts and the four date and time labels to empty.
		/// </summary>
		public void Clear()
		{
			_endDateDT = null;
			_startDateDT = null;
			_endDateHours = 0;
			_endDateMinutes = 0;
			_startDateHours = 0;
			_startDateMinutes = 0;
			_startDateText.Text = "";
			_endDateText.Text = "";
			_endTimeText.Text = "";
			_startTimeText.Text = "";
		}

		/// <summary>
		/// Pads single digits with a leading zero for the picker labels: 7 gives "07", while 12
		/// stays "12".
		/// </summary>
		string GetStringNumber(int number)
		{
			string result = number.ToString();
			if (number < 10)
				result = "0" + number;
			return result;
		}

		/// <summary>
		/// Runs after every pick; only the two dates are required, because the times default to 0.
		/// </summary>
		void CheckConfirmButton()
		{
			if (_startDateDT.HasValue && _endDateDT.HasValue)
				EnableSaveButton();
			else
				DisableConfirmButton();
		}

		// ENABLE / DISABLE BUTTON
		public void EnableSaveButton()
		{
			_saveButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.pink_button_enable);
			_saveButton.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Android.Resource.Color.White)));
			_saveButton.Enabled = true;
		}
		public void DisableConfirmButton()
		{
			_saveButton.Background = Android.Support.V4.Content.ContextCompat.GetDrawable(this, Resource.Drawable.pink_button_disable);
			_saveButton.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.primary_soft_grey)));
			_saveButton.Enabled = false;
		}

		#endregion

		#region LOGIC

		// TRANSLATIONS
		void SetTranslations()
		{
			_titlePage.Text = Translation.Instance.Translations["MOBILE_SETTINGS_NOTIFICATIONS"];
			_titleLabel.Text = Translation.Instance.Translations["MUTE_MODE"];
			_label_from.Text = Translation.Instance.Translations["FROM"];
			_label_to.Text = Translation.Instance.Translations["TO"];
			_save.Text = Translation.Instance.Translations["SAVE"];
		}

		// BUTTON BACK
		void BackContainer_Click(object sender, EventArgs e)
		{
			OnBackPressed();
		}
		public override void OnBackPressed()
		{
			Finish();
		}

		/// <summary>
		/// The await lets the view model update finish before Finish closes the screen. If either
		/// date is missing, nothing is sent and the screen just closes. Both values go through
		/// ToUniversalTime before being sent.
		/// </summary>
		async void SaveButton_Click(object sender, EventArgs e)
		{
			if (_startDateDT.HasValue && _endDateDT.HasValue)
				await ViewModel.UpdateCustom(_startDateDT.Value.ToUniversalTime(), _endDateDT.Value.ToUniversalTime());
			Finish();
		}

		#endregion
    }
}
