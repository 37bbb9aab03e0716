using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;
using Com.Github.Siyamed.Shapeimageview;
namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom sheet for entering a reason before declining a feedback; the owner reads
    /// ResponseEditText when DeclineButtonClicked fires.
    /// </summary>
    class DeclinedFeedbackDialog : Dialog
    {
        public delegate void SendButtonClickedHandler();

        Button _declineButton;
        ImageView _closeButton;
        public EditText ResponseEditText;

        TextView _title;
        TextView _receiverLabel;
        TextView _receiverName;
        TextView _receiverJob;
        TextView _responseLabel;
        RoundedImageView _receiverImage;

        User _user;
        /// <summary>
        /// Set at the end of OnCreate so SetFieldsValue can tell when the views exist.
        /// </summary>
        bool _isInitialize;
        public Feedback Feedback;

        bool _declineButtonEnable;

        public event SendButtonClickedHandler DeclineButtonClicked;

        public DeclinedFeedbackDialog(Activity activity) : base(activity)
        {
        }

        public DeclinedFeedbackDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);

            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.DialogDeclinedFeedback);

            _closeButton = (ImageView)FindViewById(Resource.Id.CloseButton);
            _receiverJob = (TextView)FindViewById(Resource.Id.ReceiverJob);
            _receiverName = (TextView)FindViewById(Resource.Id.ReceiverName);
            _receiverLabel = (TextView)FindViewById(Resource.Id.ReceiverLabel);
            _receiverImage = (RoundedImageView)FindViewById(Resource.Id.ReceiverImage);
            _declineButton = (Button)FindViewById(Resource.Id.DeclineButton);
            _title = (TextView)FindViewById(Resource.Id.DeclineFeedback);
            _responseLabel = (TextView)FindViewById(Resource.Id.DeclineTextLabel);
            ResponseEditText = (EditText)FindViewById(Resource.Id.DeclineEditText);
            // Starts disabled; only non-blank text enables it.
            _declineButton.Enabled = false;

            _declineButton.Click += (object e, EventArgs a) => { DeclineFeedback(); };
            _closeButton.Click += (object e, EventArgs a) => { Dismiss(); };
            // Removing first keeps the handler attached only once if OnCreate runs again.
            ResponseEditText.TextChanged -= ContentText_Changed;
            ResponseEditText.TextChanged += ContentText_Changed;
            _isInitialize = true;
            SetTranslationLabels();
            SetFieldsValue();
        }

        /// <summary>
        /// May be called before or after show; before OnCreate it only stores the user, and
        /// OnCreate then fills the fields.
        /// </summary>
        public void SetUser(User user)
        {
            _user = user;
            SetFieldsValue();
        }

        void DeclineFeedback()
        {
            DeclineButtonClicked?.Invoke();
        }

        void SetTranslationLabels()
        {
            _title.Text = Translation.Instance.Translations["DECLINE_FEEDBACK"];
            _declineButton.Text = Translation.Instance.Translations["FEEDBACK_SENT_DECLINE"];
            _responseLabel.Text = Translation.Instance.Translations["DECLINE_REASON_TEXT"];
        }

        public void Cleanup()
        {
            ResponseEditText.Text = string.Empty;
        }

        /// <summary>
        /// Dereferences _user, so SetUser must have been called before the dialog is shown.
        /// </summary>
        void SetFieldsValue()
        {
            if (_isInitialize)
            {
                _receiverName.Text = _user.FirstName + " " + _user.LastName;
                _receiverJob.Text = _user.Role;
                GlideUtils.LoadUserImageWithGlide(Context, _user.Image, _receiverImage);
            }
        }

        void ContentText_Changed(object sender, TextChangedEventArgs e)
        {
            // Switches state only on a transition between blank and non-blank text, so restyling
            // does not repeat on every keystroke.
            if (e.Text.ToString().Trim() != "" && !_declineButtonEnable)
            {
                _declineButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.RoundedBackground);
                _declineButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
                _declineButton.Enabled = true;
                _declineButtonEnable = true;
            }
            else if (e.Text.ToString().Trim() == "" && _declineButtonEnable)
            {
                DisableDeclineButton();
            }
        }

        /// <summary>
        /// Public so the owner can disable the button, for example after a send; this does not
        /// clear the text.
        /// </summary>
        public void DisableDeclineButton()
        {
            _declineButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.RoundedBackgroundDisable);
            _declineButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.tornado_1000)));
            _declineButton.Enabled = false;
            _declineButtonEnable = false;
        }
    }
}
