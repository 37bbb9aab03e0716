using Android.App;
using Android.OS;
using Android.Views;
using ValvoZo.Droid.UI.Components;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Model;
using CheeseBind;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom dialog for declining an objective with a reason; the caller puts the objective in
    /// Objective for the decline handler to use.
    /// </summary>
    class DeclineObjectiveDialog : Dialog
    {
        [BindView(Resource.Id.component_basic_dialog)]
        public ComponentBasicDialogWithEditText ComponentBasicDialog;

        /// <summary>
        /// Set by the caller before showing; never read or cleared in this class.
        /// </summary>
        public Objective Objective;

        #region Events
        public event DeclineButtonClickedHandler DeclineButtonClicked;

        public delegate void DeclineButtonClickedHandler();

        #endregion


        public DeclineObjectiveDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public DeclineObjectiveDialog(Activity activity) : base(activity)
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
            ComponentBasicDialog.CloseButtonClicked += CloseButtonClick;
            ComponentBasicDialog.ValidateButtonClicked += DeclineButtonClick;
            SetTranslationLabels();
        }

        /// <summary>
        /// Empties the reason for the next objective; the views exist only after OnCreate, so call
        /// it once the dialog has been shown.
        /// </summary>
        public void Clear()
        {
            ComponentBasicDialog.ReasonEditText.Text = string.Empty;
        }

        private void SetTranslationLabels()
        {
            ComponentBasicDialog.Title.Text = Translation.Instance.Translations["DECLINE_OBJECTIVE"];
            ComponentBasicDialog.ValidateButton.Text = Translation.Instance.Translations["DECLINE"];
            ComponentBasicDialog.TextInputLayout.Hint = Translation.Instance.Translations["DECLINE_REASON_TEXT"];
        }

        void CloseButtonClick()
        {
            Dismiss();
        }

        void DeclineButtonClick()
        {
            // Does not dismiss; closing is up to the subscriber.
            DeclineButtonClicked?.Invoke();
        }
    }
}
