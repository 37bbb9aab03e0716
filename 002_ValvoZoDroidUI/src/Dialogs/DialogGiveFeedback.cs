using System;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

using CheeseBind;

using View = Android.Views.View;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Feedback entry dialog; the host reads ContentEditText when SendButtonClicked fires and may
    /// use Cleanup and DisableSendButton to reset it.
    /// </summary>
    class DialogGiveFeedback : Dialog
    {
        [BindView(Resource.Id.title)] private TextView _title;

        [BindView(Resource.Id.contentInputLayout)] private TextInputLayout _contentTextInputLayout;

        [BindView(Resource.Id.contentEditText)]
        public TextInputEditText ContentEditText;

        [BindView(Resource.Id.sendButton)] private Button _sendButton;

        public Shared.Entities.Model.Feedback.Feedback Feedback;

        /// <summary>
        /// Tracks the send button state so restyling only happens when emptiness changes.
        /// </summary>
        private bool _sendButtonEnable = false;

        public event SendButtonClickedHandler SendButtonClicked;

        public DialogGiveFeedback(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public DialogGiveFeedback(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int) WindowFeatures.NoTitle);

            View view = View.Inflate(Context, Resource.Layout.dialog_give_feedback, null);
            SetContentView(view);
            Cheeseknife.Bind(this, view);

            // Disabled at start because the content is empty; styling is left to the layout until
            // the first edit.
            _sendButton.Enabled = false;
            ContentEditText.TextChanged += ContentText_Changed;

            SetTranslationLabels();
        }

        private void SetTranslationLabels()
        {
            _sendButton.Text = Shared.Model.Translation.Instance.Translations["SEND"];
            _title.Text = Shared.Model.Translation.Instance.Translations["GIVE_FEEDBACK"];
            _contentTextInputLayout.Hint = Shared.Model.Translation.Instance.Translations["GIVE_FEEDBACK_FEEDBACK"];
        }

        /// <summary>
        /// Clearing the text fires ContentText_Changed, which disables the button again if it was
        /// enabled.
        /// </summary>
        public void Cleanup()
        {
            ContentEditText.Text = string.Empty;
        }

        /// <summary>
        /// Uses e.Text, the text after the change; whitespace-only content is treated as empty.
        /// </summary>
        private void ContentText_Changed(object sender, TextChangedEventArgs e)
        {
            if (e.Text.ToString().Trim() != "" && !_sendButtonEnable)
            {
                _sendButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_sign_up);
                _sendButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
                _sendButton.Enabled = true;
                _sendButtonEnable = true;
                return;
            }

            if (e.Text.ToString().Trim() == "" && _sendButtonEnable)
            {
                DisableSendButton();
            }
        }

        public void DisableSendButton()
        {
            _sendButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_disable);
            _sendButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_500)));
            _sendButton.Enabled = false;
            _sendButtonEnable = false;
        }

        [OnClick(Resource.Id.closeButton)]
        private void CloseButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }

        [OnClick(Resource.Id.sendButton)]
        private void SendButtonClick(object sender, EventArgs e)
        {
            SendButtonClicked?.Invoke();
        }

        public delegate void SendButtonClickedHandler();
    }
}
