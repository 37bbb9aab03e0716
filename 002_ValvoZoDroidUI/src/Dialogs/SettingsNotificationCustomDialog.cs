using System;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.Model;
using ValvoZo.Droid.UI.Fragments;
using ValvoZo.Shared.Model;
using CheeseBind;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom dialog for a custom notification period: a start and an end, each a date plus an hour
    /// and minute. The confirm button is enabled only once both dates are chosen.
    /// </summary>
    class SettingsNotificationCustomDialog : Dialog
    {
        [BindView(Resource.Id.close_container)]
        public ConstraintLayout CloseContainer;

        [BindView(Resource.Id.start_date_container)]
        public ConstraintLayout StartDateContainer;

        [BindView(Resource.Id.end_date_container)]
        public ConstraintLayout EndDateContainer;

        [BindView(Resource.Id.start_time_container)]
        public ConstraintLayout StartTimeContainer;

        [BindView(Resource.Id.end_time_container)]
        public ConstraintLayout EndTimeContainer;

        [BindView(Resource.Id.txt_custom_notif_to)]
        public TextView ToLabel;

        [BindView(Resource.Id.txt_custom_notif_until)]
        public TextView UntilLabel;

        [BindView(Resource.Id.txt_custom_notif_start_datetxt)]
        public TextView StartDateText;

        [BindView(Resource.Id.txt_custom_notif_end_datetxt)]
        public TextView EndDateText;

        [BindView(Resource.Id.txt_custom_notif_start_timetxt)]
        public TextView StartTimeText;

        [BindView(Resource.Id.txt_custom_notif_end_timetxt)]
        public TextView EndTimeText;

        [BindView(Resource.Id.txt_custom_notif_end_timelbl)]
        public TextView EndTimeLabel;

        [BindView(Resource.Id.txt_custom_notif_end_datelbl)]
        public TextView EndDateLabel;

        [BindView(Resource.Id.txt_custom_notif_start_timelbl)]
        public TextView StartTimeLabel;

        [BindView(Resource.Id.txt_custom_notif_start_datelbl)]
        public TextView StartDateLabel;

        [BindView(Resource.Id.txt_custom_notif_title)]
        public TextView Title;

        [BindView(Resource.Id.btn_custom_notif)]
        public  Button ConfirmButton;

        /// <summary>
        /// Tracks the current look so Enable/Disable skip redundant redraws; starts false, so the
        /// first Disable call does nothing.
        /// </summary>
        private bool _confirmButtonEnable;
        private Activity _activity;
        /// <summary>
        /// Null until a date is picked; once set, it holds that date at the picked start time.
        /// </summary>
        public DateTime? StartDateDT;
        public DateTime? EndDateDT;
        private int _startDateHours;
        private int _startDateMinutes;
        private int _endDateHours;
        private int _endDateMinutes;


        public SettingsNotificationCustomDialog(Activity activity) : base(activity)
        {
            _activity = activity;
        }

        public SettingsNotificationCustomDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
            _activity = activity;
        }

        #region Events
        public event ConfirmButtonClickedHandler ConfirmButtonClicked;

        public delegate void ConfirmButtonClickedHandler();

        #endregion



        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Gravity is set on the window before the content exists so the dialog opens anchored
            // to the bottom.
            Window.SetGravity(GravityFlags.Bottom);
            base.OnCreate(savedInstanceState);

            // Feature 1 is Window.FEATURE_NO_TITLE; it has to be requested before SetContentView.
            RequestWindowFeature(1);
            View view =
                View.Inflate(Context, Resource.Layout.settings_notification_custom_popup, null);
            SetContentView(view);
            Cheeseknife.Bind(this, view);

            SetTranslationLabels();

            CloseContainer.Click += CloseContainer_Click;

            StartDateContainer.Click += StartDateContainer_Click;
            StartTimeContainer.Click += StartTimeContainer_Click;

            EndDateContainer.Click += EndDateContainer_Click;
            EndTimeContainer.Click += EndTimeContainer_Click;

            ConfirmButton.Click += ConfirmButton_Click;

            // Shows midnight when no time was picked, matching the hour and minute fields that
            // default to 0.
            if (string.IsNullOrEmpty(StartTimeText.Text.Trim()))
            {
                StartTimeText.Text = "00 : 00";
            }
            if (string.IsNullOrEmpty(EndTimeText.Text.Trim()))
            {
                EndTimeText.Text = "00 : 00";
            }
        }

        void ConfirmButton_Click(object sender, EventArgs e)
        {
            ConfirmButtonClicked?.Invoke();

        }

        void EndTimeContainer_Click(object sender, EventArgs e)
        {
            TimePickerFragment.NewInstance(delegate (TimerPickerObject time)
            {
                string hon = GetStringNumber(time.HourOfDay);
                string min = GetStringNumber(time.Minute);
                EndTimeText.Text = hon + " : " + min;
                // Hour and minute are kept apart from the date so the time can be picked before or
                // after the date.
                _endDateHours = time.HourOfDay;
                _endDateMinutes = time.Minute;
                TrySetTime();
                CheckConfirmButton();
            }).Show(_activity.FragmentManager,
                DatePickerFragment.TAG);
        }

        void EndDateContainer_Click(object sender, EventArgs e)
        {
            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                // Only the day part is used later; TrySetTime replaces any time of day with the
                // picked one.
                EndDateText.Text = DateUtils.Format(time);
                EndDateDT = time;
                TrySetTime();
                CheckConfirmButton();
            }).Show(_activity.FragmentManager,
                DatePickerFragment.TAG);
        }

        void StartTimeContainer_Click(object sender, EventArgs e)
        {
            TimePickerFragment.NewInstance(delegate (TimerPickerObject time)
            {
                string hon = GetStringNumber(time.HourOfDay);
                string min = GetStringNumber(time.Minute);
                StartTimeText.Text = hon + " : " + min;
                _startDateHours = time.HourOfDay;
                _startDateMinutes = time.Minute;

                TrySetTime();
                CheckConfirmButton();
            }).Show(_activity.FragmentManager,
                DatePickerFragment.TAG);
        }

        void StartDateContainer_Click(object sender, EventArgs e)
        {
            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                StartDateText.Text = DateUtils.Format(time);
                StartDateDT = time;
                TrySetTime();
                CheckConfirmButton();
            }).Show(_activity.FragmentManager,
                DatePickerFragment.TAG);
        }

        /// <summary>
        /// Merges each picked date with its picked time, e.g. a date of day X with 14 and 5 gives X
        /// at 14:05:00; without a date, only the hour and minute are kept.
        /// </summary>
        void TrySetTime()
        {
            if (StartDateDT.HasValue)
            {
                TimeSpan genTime = new TimeSpan(_startDateHours, _startDateMinutes, 0);
                // Taking .Date first drops the previous time, so picking a time again replaces it
                // instead of adding to it.
                StartDateDT = StartDateDT?.Date + genTime;
            }

            if (EndDateDT.HasValue)
            {
                TimeSpan genTime = new TimeSpan(_endDateHours, _endDateMinutes, 0);
                EndDateDT = EndDateDT?.Date + genTime;
            }
        }

        void CloseContainer_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        /// <summary>
        /// Resets values and texts for reuse; the time texts become empty, not "00 : 00", until
        /// OnCreate runs again.
        /// </summary>
        public void Clear()
        {
            EndDateDT = null;
            StartDateDT = null;
            _endDateHours = 0;
            _endDateMinutes = 0;
            _startDateHours = 0;
            _startDateMinutes = 0;
            StartDateText.Text = "";
            EndDateText.Text = "";
            EndTimeText.Text = "";
            StartTimeText.Text = "";
        }

        private void SetTranslationLabels()
        {
            Title.Text = Translation.Instance.Translations["CUSTOM_NOTIFICATION_TITLE"];
            ToLabel.Text = "To";
            UntilLabel.Text = "Until";
            StartDateLabel.Text = "Date";
            StartTimeLabel.Text = "Time";
            EndDateLabel.Text = "Date";
            EndTimeLabel.Text = "Time";
            ConfirmButton.Text = Translation.Instance.Translations["CONFIRM"];

        }

        /// <summary>
        /// Only the presence of both dates is checked; the order of start and end is not.
        /// </summary>
        void CheckConfirmButton()
        {
            if (StartDateDT != null && EndDateDT != null)
                EnableConfirmButton();
            else
                DisableConfirmButton();
        }

        /// <summary>
        /// Pads to two digits: 7 gives "07", 12 stays "12".
        /// </summary>
        private string GetStringNumber(int number)
        {
            string txt = number.ToString();
            if (number < 10)
            {
                txt = "0" + number.ToString();
            }
            return txt;
        }

        #region Public Methods
        public void EnableConfirmButton()
        {
            if (!_confirmButtonEnable)
            {
                ConfirmButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.shape_step_number_round_solid);
                ConfirmButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
                ConfirmButton.Enabled = true;
                _confirmButtonEnable = true;
            }
        }
        public void DisableConfirmButton()
        {
            if (_confirmButtonEnable)
            {
                ConfirmButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.shape_edittext_round_solid_login_grey);
                ConfirmButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.theme_disable_text_color)));
                ConfirmButton.Enabled = false;
                _confirmButtonEnable = false;
            }
        }
        #endregion
    }
}
