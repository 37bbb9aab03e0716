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
    /// Bottom dialog with a comment field for giving an assessment; Give raises GiveButtonClicked
    /// and the subscriber reads the comment.
    /// </summary>
    class GiveAssessmentDialog : Dialog
    {
        [BindView(Resource.Id.component_basic_dialog)]
        public ComponentBasicDialogWithEditText ComponentBasicDialog;

        #region Events
        public event GiveButtonClickedHandler GiveButtonClicked;

        public delegate void GiveButtonClickedHandler();

        #endregion


        public GiveAssessmentDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public GiveAssessmentDialog(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            // Keeps the soft keyboard up so the comment field can be typed into at once.
            Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);

            base.OnCreate(savedInstanceState);

            // Feature 1 is Window.FEATURE_NO_TITLE and must be requested before SetContentView.
            RequestWindowFeature(1);
            View view =
                View.Inflate(Context, Resource.Layout.basic_popup_with_textinput, null);
            SetContentView(view);
            Cheeseknife.Bind(this, view);
            // Bound in OnCreate, so the component's events reach this dialog only after it has
            // been shown once.
            ComponentBasicDialog.CloseButtonClicked += CloseButtonClick;
            ComponentBasicDialog.ValidateButtonClicked += GiveButtonClick;
            SetTranslationLabels();
        }

        private void SetTranslationLabels()
        {
            ComponentBasicDialog.Title.Text = Translation.Instance.Translations["GIVE_ASSESSMENT_TITLE"];
            ComponentBasicDialog.ValidateButton.Text = Translation.Instance.Translations["GIVE"];
            ComponentBasicDialog.TextInputLayout.Hint = Translation.Instance.Translations["COMMENT"];
        }

        void CloseButtonClick()
        {
            Dismiss();
        }

        void GiveButtonClick()
        {
            // Does not dismiss; closing after a give is up to the subscriber.
            GiveButtonClicked?.Invoke();
        }
    }
}
