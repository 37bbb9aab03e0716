using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Decline a target role with a mandatory reason; the reason text is passed to
    /// DeclineButtonClicked.
    /// </summary>
    class DeclineTargetRoleDialog : Dialog
    {
        private Button _declineButton;

        private TextView _title;
        private EditText _reasonEditText;
        private ImageView _clodeButton;
        private TextInputLayout _reasonInputLayout;

        /// <summary>
        /// Stored but not read by the code shown here.
        /// </summary>
        private MyAccountViewModel _viewModel;

        public event DeclineButtonClickedHandler DeclineButtonClicked;

        /// <summary>
        /// Starts false, matching a button that is expected to be disabled by the layout until text
        /// is typed.
        /// </summary>
        private bool _buttonIsEnable;

        public DeclineTargetRoleDialog(Activity activity, MyAccountViewModel viewModel) : base(activity)
        {
            _viewModel = viewModel;
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.dialog_decline_target_role);

            _declineButton = (Button)FindViewById(Resource.Id.declineButton);
            _title = (TextView)FindViewById(Resource.Id.declineTargetRoleTitle);
            _reasonEditText = (EditText)FindViewById(Resource.Id.reasonEditText);
            _clodeButton = (ImageView)FindViewById(Resource.Id.closeImage);
            _reasonInputLayout = (TextInputLayout)FindViewById(Resource.Id.reasonInputLayout);

            SetTranslationLabels();

            // The async lambda is async void; any exception from Decline surfaces on the UI thread
            // rather than to a caller.
            _declineButton.Click += async (object e, EventArgs a) =>
            {
                await Decline();
            };

            _clodeButton.Click += (object e, EventArgs a) =>
            {
                Dismiss();
            };

            // Any character, whitespace included, enables the button; only empty text disables it.
            _reasonEditText.TextChanged += (object sender, TextChangedEventArgs e) =>
            {
                if (_reasonEditText.Text.Length > 0)
                {
                    EnableDeclineButton();
                } else
                {
                    DisableDeclineButton();
                }
            };
        }

        /// <summary>
        /// Guarded by _buttonIsEnable so repeated calls do not restyle; if the layout button starts
        /// enabled this will not disable it until it was enabled once.
        /// </summary>
        public void DisableDeclineButton()
        {
            if (_buttonIsEnable)
            {
                _declineButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_disable);
                _declineButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_500)));
                _declineButton.Enabled = false;
                _buttonIsEnable = false;
            }
        }

        public void EnableDeclineButton()
        {
            if (!_buttonIsEnable)
            {
                _declineButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_sign_up);
                _declineButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
                _declineButton.Enabled = true;
                _buttonIsEnable = true;
            }
        }

        /// <summary>
        /// Runs synchronously despite async; the reason is passed as typed, untrimmed.
        /// </summary>
        private async Task Decline()
        {
            DeclineButtonClicked?.Invoke(_reasonEditText.Text);
        }

        private void SetTranslationLabels()
        {
            _title.Text = Translation.Instance.Translations["DECLINE_TARGET_ROLE"];
            _reasonInputLayout.Hint = Translation.Instance.Translations["DECLINE_REASON_TEXT"];
            _declineButton.Text = Translation.Instance.Translations["DECLINE"];
        }

        public delegate void DeclineButtonClickedHandler(string reason);
    }
}
