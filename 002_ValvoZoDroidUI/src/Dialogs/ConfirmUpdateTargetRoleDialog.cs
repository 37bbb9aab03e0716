using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;

using CheeseBind;

using ValvoZo.Shared.Entities.Model.TargetRole;

using View = Android.Views.View;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Shows the old target role struck through next to the new one and asks for confirmation; the
    /// host handles ConfirmButtonClicked.
    /// </summary>
    class ConfirmUpdateTargetRoleDialog : Dialog
    {
        [BindView(Resource.Id.title)] private TextView _title;

        [BindView(Resource.Id.description)] private TextView _description;

        [BindView(Resource.Id.targetRoleLabel)]
        private TextView _targetRoleLabel;

        [BindView(Resource.Id.oldTargetRole)] private TextView _oldTargetRole;

        [BindView(Resource.Id.newTargetRole)] private TextView _newsTargetRole;

        [BindView(Resource.Id.confirmButton)] private Button _confirmButton;

        public event ConfirmButtonClickedHandler ConfirmButtonClicked;

        public ConfirmUpdateTargetRoleDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        public ConfirmUpdateTargetRoleDialog(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // No soft-input mode here since this dialog has no text field.
            Window.SetGravity(GravityFlags.Bottom);
            base.OnCreate(savedInstanceState);
            RequestWindowFeature((int) WindowFeatures.NoTitle);

            View view = View.Inflate(Context, Resource.Layout.dialog_confirm_update_target_role, null);
            SetContentView(view);
            Cheeseknife.Bind(this, view);

            // Assigning PaintFlags replaces all existing flags with strike-through only.
            _oldTargetRole.PaintFlags = PaintFlags.StrikeThruText;
            // Font is loaded through the current activity's resources, so a current activity must
            // be tracked when OnCreate runs.
            _oldTargetRole.SetTypeface(Typeface.Create(CrossCurrentActivity.Current.Activity.Resources.GetFont(Resource.Font.roboto_regular), TypefaceStyle.Normal), TypefaceStyle.Normal);

            SetTranslationLabels();
        }

        /// <summary>
        /// Replaces the default description; must be called after OnCreate, or SetTranslationLabels
        /// overwrites it.
        /// </summary>
        public void SetIsDirectTeamDialog()
        {
            this._description.Text = Shared.Model.Translation.Instance.Translations["CONFIRM_UPDATE_DESCRIPTION"];
        }

        /// <summary>
        /// A null oldTargetRole hides the struck-through line; newTargetRole must not be null. Call
        /// only after OnCreate so the views are bound.
        /// </summary>
        public void SetTargetsRole(TargetRole oldTargetRole, TargetRole newTargetRole)
        {
            if (oldTargetRole == null)
            {
                _oldTargetRole.Visibility = ViewStates.Gone;
            } else
            {
                _oldTargetRole.Text = oldTargetRole.Name;
            }

            _newsTargetRole.Text = newTargetRole.Name;
        }

        private void SetTranslationLabels()
        {
            _confirmButton.Text = Shared.Model.Translation.Instance.Translations["CONFIRM_OBJECTIVE_BUTTON"];
            _title.Text = Shared.Model.Translation.Instance.Translations["CONFIRMATION"];
            _targetRoleLabel.Text = Shared.Model.Translation.Instance.Translations["TARGET"];
            _description.Text = Shared.Model.Translation.Instance.Translations["MOBILE_UPDATE_TARGET_ROLE_POPIN_DESCRIPTION"];
        }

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
        [OnClick(Resource.Id.closeButton)]
        private void CloseButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }

        [OnClick(Resource.Id.confirmButton)]
        private void ConfirmButtonClick(object sender, EventArgs e)
        {
            ConfirmButtonClicked?.Invoke();
        }

        public delegate void ConfirmButtonClickedHandler();
    }
}
