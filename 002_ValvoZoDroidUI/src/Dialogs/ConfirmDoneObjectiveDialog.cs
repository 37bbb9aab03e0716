using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;

using ValvoZo.Droid.UI.Components;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.ViewModel;

using View = Android.Views.View;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Asks the user to confirm an objective as done, showing its title, description and skill; the
    /// host handles ConfirmButtonClicked.
    /// </summary>
    class ConfirmDoneObjectiveDialog : Dialog
    {
        private TextView _title;
        private TextView _objectiveTitle;
        private TextView _objectiveDescription;
        private TextView _areYouSureTitle;
        private Button _confirmButton;
        private ConstraintLayout _closeButtonContainer;
        private ObjectiveSkill _objectiveSkill;
        public Objective Objective;

        public event ConfirmButtonClickedHandler ConfirmButtonClicked;

        public ConfirmDoneObjectiveDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public ConfirmDoneObjectiveDialog(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Bottom);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            // Views below are looked up by id, so SetObjective must run after OnCreate or they are
            // still null.
            SetContentView(Resource.Layout.dialog_confirm_done_objective);

            _title = FindViewById<TextView>(Resource.Id.title);
            _objectiveTitle = FindViewById<TextView>(Resource.Id.objectiveTitle);
            _objectiveDescription = FindViewById<TextView>(Resource.Id.objectiveDescription);
            _areYouSureTitle = FindViewById<TextView>(Resource.Id.areYouSureTitle);
            _confirmButton = FindViewById<Button>(Resource.Id.confirmButton);
            _closeButtonContainer = FindViewById<ConstraintLayout>(Resource.Id.closeButton);
            _objectiveSkill = FindViewById<ObjectiveSkill>(Resource.Id.skillLabel);


            _closeButtonContainer.Click += CloseButtonClick;
            _confirmButton.Click += ConfirmButtonClick;

            SetTranslationLabels();
        }

        /// <summary>
        /// Stores the objective for the host and fills the views; obj and obj.Category must not be
        /// null.
        /// </summary>
        public void SetObjective(Objective obj)
        {
            Objective = obj;
            _objectiveTitle.Text = obj.Title;
            _objectiveDescription.Text = obj.Description;

            // General objectives have no skill, so the skill label is hidden and left unset.
            if (obj.Category.CategoryEnum == Shared.Model.Enum.ObjectiveCategoryEnum.None)
            {
                _objectiveSkill.Visibility = ViewStates.Gone;
                return;
            }

            // The second argument is true only for soft objectives, false for every other type.
            _objectiveSkill.SetInformations(obj.Category.CategoryEnum, obj.Type == Shared.Model.Enum.ObjectiveTypeEnum.DevelopmentPersonnalized);
        }

        private void SetTranslationLabels()
        {
            _confirmButton.Text = Shared.Model.Translation.Instance.Translations["CONFIRM_OBJECTIVE_BUTTON"];
            _areYouSureTitle.Text = Shared.Model.Translation.Instance.Translations["OBJECTIVE_DONE_SURE"];
            _title.Text = Shared.Model.Translation.Instance.Translations["CONFIRMATION"];
        }

        /// <summary>
        /// Disable and Enable are public for the host, for example to block double confirms while a
        /// request runs; they hold no state flag.
        /// </summary>
        public void DisableConfirmButton()
        {
            _confirmButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_disable);
            _confirmButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_500)));
            _confirmButton.Enabled = false;
        }

        public void EnableConfirmButton()
        {
            _confirmButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_sign_up);
            _confirmButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            _confirmButton.Enabled = true;
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }

        private void ConfirmButtonClick(object sender, EventArgs e)
        {
            ConfirmButtonClicked?.Invoke();
        }

        public delegate void ConfirmButtonClickedHandler();
    }
}
