using Android.App;
using Android.OS;
using Android.Views;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Shared.Model;
using CheeseBind;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom dialog for declining a check-in with a reason; Decline raises DeclineButtonClicked
    /// and the subscriber reads the text.
    /// </summary>
    class DeclineCheckinDialog : Dialog
    {
        [BindView(Resource.Id.component_basic_dialog)]
        public ComponentBasicDialogWithEditText ComponentBasicDialog;

        #region Events
        public event DeclineButtonClickedHandler DeclineButtonClicked;

        public delegate void DeclineButtonClickedHandler();

        #endregion


        public DeclineCheckinDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public DeclineCheckinDialog(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            // Keeps the keyboard open so the reason can be typed at once.
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            base.OnCreate(savedInstanceState);

            // Feature 1 is Window.FEATURE_NO_TITLE and must be requested before SetContentView.
            RequestWindowFeature(1);
            View view =
                View.Inflate(Context, Resource.Layout.basic_popup_with_textinput, null);
            SetContentView(view);
            Cheeseknife.Bind(this, view);
            // Handlers are attached in OnCreate, so nothing fires before the dialog is first
            // shown.
            ComponentBasicDialog.CloseButtonClicked += CloseButtonClick;
            ComponentBasicDialog.ValidateButtonClicked += DeclineButtonClick;
            SetTranslationLabels();
        }

        private void SetTranslationLabels()
        {
            ComponentBasicDialog.Title.Text = Translation.Instance.Translations["DECLINE_CHECKIN"];
            ComponentBasicDialog.ValidateButton.Text = Translation.Instance.Translations["DECLINE"];
            ComponentBasicDialog.TextInputLayout.Hint = Translation.Instance.Translations["DECLINE_REASON_TEXT"];
        }

        void CloseButtonClick()
        {
            Dismiss();
        }

        void DeclineButtonClick()
        {
            // Does not dismiss; the subscriber decides when to close.
            DeclineButtonClicked?.Invoke();
        }
    }
}
