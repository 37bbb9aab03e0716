using CheeseBind;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using View = Android.Views.View;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom-anchored confirmation with a free-text reason; the host reads the reason from
    /// ComponentBasicDialog and decides what Send does, since this class only raises the event.
    /// </summary>
    class ConfirmDoneObjectiveWithReasonDialog : Dialog
    {
        [BindView(Resource.Id.componentBasicDialog)]
        public Components.ComponentBasicDialogWithEditText ComponentBasicDialog;
        public Shared.Entities.Model.Objective.Objective Objective;

        public event SendButtonClickedHandler SendButtonClicked;

        public ConfirmDoneObjectiveWithReasonDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public ConfirmDoneObjectiveWithReasonDialog(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window settings are applied before base.OnCreate so they are in place when the
            // content is laid out; AdjustPan with StateVisible opens the keyboard and pans the
            // sheet above it.
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
            base.OnCreate(savedInstanceState);
            // RequestWindowFeature must run before SetContentView, otherwise Android throws.
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            View view = View.Inflate(Context, Resource.Layout.dialog_done_objective_with_reason, null);
            SetContentView(view);
            // Bind must follow SetContentView on the inflated view, or ComponentBasicDialog stays
            // null and the handler wiring below fails.
            Cheeseknife.Bind(this, view);

            ComponentBasicDialog.CloseButtonClicked += CloseButtonClick;
            ComponentBasicDialog.ValidateButtonClicked += SendButtonClick;

            SetTranslationLabels();
        }

        /// <summary>
        /// Lets the host reset the reason between showings, since the dialog instance can be
        /// reused.
        /// </summary>
        public void Clear()
        {
            ComponentBasicDialog.Clear();
        }

        private void SetTranslationLabels()
        {
            ComponentBasicDialog.Title.Text = Shared.Model.Translation.Instance.Translations["CONFIRMATION"];
            ComponentBasicDialog.ValidateButton.Text = Shared.Model.Translation.Instance.Translations["SEND"];
            ComponentBasicDialog.TextInputLayout.Hint = Shared.Model.Translation.Instance.Translations["OBJECTIVE_POPUP_PLACEHOLDER"];
        }

        private void CloseButtonClick()
        {
            Dismiss();
        }

        private void SendButtonClick()
        {
            SendButtonClicked?.Invoke();
        }

        public delegate void SendButtonClickedHandler();
    }
}
