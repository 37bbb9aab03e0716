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
    /// Bottom dialog for declining an assessment with a reason; same layout as the other decline
    /// dialogs, different labels.
    /// </summary>
    class DeclineAssessmentDialog : Dialog
    {
        [BindView(Resource.Id.component_basic_dialog)]
        public ComponentBasicDialogWithEditText ComponentBasicDialog;

        #region Events
        public event DeclineButtonClickedHandler DeclineButtonClicked;

        public delegate void DeclineButtonClickedHandler();

        #endregion


        public DeclineAssessmentDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public DeclineAssessmentDialog(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            // Keeps the keyboard open so the reason field is ready for input.
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
            base.OnCreate(savedInstanceState);

            // Feature 1 is Window.FEATURE_NO_TITLE and must be requested before SetContentView.
            RequestWindowFeature(1);
            View view =
                View.Inflate(Context, Resource.Layout.basic_popup_with_textinput, null);
            SetContentView(view);
            Cheeseknife.Bind(this, view);
            // Attached once per OnCreate; the component events reach this dialog only after it is
            // shown.
            ComponentBasicDialog.CloseButtonClicked += CloseButtonClick;
            ComponentBasicDialog.ValidateButtonClicked += DeclineButtonClick;
            SetTranslationLabels();
        }

        private void SetTranslationLabels()
        {
            ComponentBasicDialog.Title.Text = Translation.Instance.Translations["DECLINE_ASSIGNMENT_ASSESSMENT"];
            ComponentBasicDialog.ValidateButton.Text = Translation.Instance.Translations["DECLINE"];
            ComponentBasicDialog.TextInputLayout.Hint = Translation.Instance.Translations["ASSIGNMENT_DECLINE_POPUP_PLACEHOLDER"];
        }

        void CloseButtonClick()
        {
            Dismiss();
        }

        void DeclineButtonClick()
        {
            // Does not dismiss; the subscriber reads the reason and closes the dialog.
            DeclineButtonClicked?.Invoke();
        }
    }
}
