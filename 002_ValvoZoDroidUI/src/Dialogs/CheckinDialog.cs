/*
 * Shows a bottom-aligned dialog in which the user sends a check-in request to their people
 * manager. OnCreate finds the views, wires the close and send clicks and sets the translated
 * labels once per dialog instance; OnStart then resets the message and the send button on every
 * show. SetInformations and DisableConfirmButton use views found in OnCreate, so the host calls
 * them only after the dialog has been shown.
 */
using System;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Com.Github.Siyamed.Shapeimageview;

using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Bottom sheet asking the user's people manager for a check-in, with an optional message; the
    /// host reads DetailEditText when CheckinButtonClicked is raised and dismisses the dialog.
    /// </summary>
    class CheckinDialog : Dialog
    {
        private TextView _title;
        private ImageView _closeButton;
        private TextView _careerManagerLabel;
        private RoundedImageView _careerManagerImage;
        private TextView _careerManagerName;
        private TextView _careerManagerJob;
        private TextView _detailLabel;
        private Button _sendButton;

        public EditText DetailEditText;

        public event CheckinButtonClickedHandler CheckinButtonClicked;

        public CheckinDialog(Activity activity) : base(activity)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Window settings go in before base.OnCreate; StateVisible opens the keyboard with the
            // dialog, and AdjustPan pans the window so the focused message field stays above the
            // keyboard.
            Window.SetGravity(GravityFlags.Bottom);
            Window.SetSoftInputMode(SoftInput.AdjustPan | SoftInput.StateVisible);
            base.OnCreate(savedInstanceState);
            // Android accepts a window feature only before content is set, so this call must stay
            // ahead of SetContentView.
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.dialog_checkin);

            _title = FindViewById<TextView>(Resource.Id.tv_checkin_dialog_title);
            _closeButton = FindViewById<ImageView>(Resource.Id.iv_checkin_dialog_close_button);
            _careerManagerLabel = FindViewById<TextView>(Resource.Id.tv_checkin_dialog_career_manager);
            _careerManagerImage = FindViewById<RoundedImageView>(Resource.Id.iv_checkin_dialog_career_manager);
            _careerManagerName = FindViewById<TextView>(Resource.Id.tv_checkin_dialog_career_manager_name);
            _careerManagerJob = FindViewById<TextView>(Resource.Id.tv_checkin_dialog_career_manager_job);
            _detailLabel = FindViewById<TextView>(Resource.Id.tv_checkin_dialog_detail_label);
            // Public so the host can read the typed message; nothing here checks it, so an empty
            // message can be sent.
            DetailEditText = FindViewById<EditText>(Resource.Id.et_checkin_dialog_detail);
            _sendButton = FindViewById<Button>(Resource.Id.button_checkin_dialog_send);

            _closeButton.Click += CloseButtonClick;
            _sendButton.Click += SendButtonClick;

            SetTranslationLabels();
        }

        /// <summary>
        /// Each show starts a new request: an empty message and an enabled send button.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();

            // The reset happens here, not in OnCreate, because OnCreate runs once per dialog
            // instance. A reused dialog therefore drops the previous message, and a send button
            // disabled during the last request works again.
            DetailEditText.Text = string.Empty;
            EnableConfirmButton();
        }

        private void SetTranslationLabels()
        {
            _title.Text = Translation.Instance.Translations["CHECK_IN"];
            _careerManagerLabel.Text = Translation.Instance.Translations["PEOPLE_MANAGER"];
            _detailLabel.Text = Translation.Instance.Translations["DESCRIPTION"];
            _sendButton.Text = Translation.Instance.Translations["SEND"];
        }

        /// <summary>
        /// Shows who receives the request: the user's people manager.
        /// </summary>
        public void SetInformations(User user)
        {
            var manager = user?.PeopleManager;

            // A null user, or a user without a people manager, gives an empty name and job;
            // otherwise first and last name are joined by one space, so "A" and "B" give "A B".
            _careerManagerName.Text = manager == null ? "" : $"{manager.FirstName} {manager.LastName}";
            _careerManagerJob.Text = manager?.Role ?? "";
            GlideUtils.LoadUserImageWithGlide(Context, manager?.Image, _careerManagerImage);
        }

        /// <summary>
        /// Lets the host block a second tap while its request runs.
        /// </summary>
        public void DisableConfirmButton()
        {
            // The background and the grey text change along with Enabled, so the button also looks
            // inactive; EnableConfirmButton undoes all three.
            _sendButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_disable);
            _sendButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.grey_500)));
            _sendButton.Enabled = false;
        }

        private void EnableConfirmButton()
        {
            _sendButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.ripple_button_sign_up);
            _sendButton.SetTextColor(new Color(ContextCompat.GetColor(Context, Android.Resource.Color.White)));
            _sendButton.Enabled = true;
        }

        private void CloseButtonClick(object sender, EventArgs e)
        {
            Dismiss();
        }

        private void SendButtonClick(object sender, EventArgs e)
        {
            // The dialog stays open here; with no subscriber the tap does nothing.
            CheckinButtonClicked?.Invoke();
        }

        public delegate void CheckinButtonClickedHandler();
    }
}
