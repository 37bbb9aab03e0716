using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using CheeseBind;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Centred, non-cancelable prompt offering fingerprint sign-in; only Activate raises an event.
    /// </summary>
    public class UseFingerprintDialog : Dialog
    {
        public delegate void UseFingerPrintHandler();
        /// <summary>
        /// Its OnDismiss does nothing.
        /// </summary>
        internal class UseFingerprintDialogDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            public void OnDismiss(IDialogInterface dialog)
            {
            }
        }

        [BindView(Resource.Id.Message)] private TextView _message;
        [BindView(Resource.Id.ActivateFingerprintButton)] private ConstraintLayout _activateFingerprintButton;
        [BindView(Resource.Id.LaterButton)] private ConstraintLayout _laterButton;
        [BindView(Resource.Id.Title)] private TextView _title;
        [BindView(Resource.Id.ActivateTextView)] private TextView _activateTextView;
        [BindView(Resource.Id.LaterTextView)] private TextView _laterTextView;

        public event UseFingerPrintHandler UseFingerPrintAccept;
        /// <summary>
        /// Nothing in this class raises this event; the Later button only dismisses.
        /// </summary>
        public event UseFingerPrintHandler UseFingerPrintLater;

        public UseFingerprintDialog(Activity activity) : base(activity)
        {
        }

        public UseFingerprintDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Center);
            // Cheeseknife binds against the inflated view, so Bind must come after the view is
            // created and before the fields are used.
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            View view = View.Inflate(Context, Resource.Layout.DialogUseFingerprint, null);
            SetContentView(view);
            Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            Cheeseknife.Bind(this, view);
            // Back and outside taps are ignored, so the user must pick one of the two buttons.
            SetCancelable(false);

            _title.Text = Translation.Instance.Translations["MOBILE_BIOMETRIC_AUTHENTICATION_DIALOG_TITLE"];
            _message.Text = Translation.Instance.Translations["MOBILE_BIOMETRIC_AUTHENTICATION_DIALOG_DESCRIPTION"];
            _message.TextAlignment = TextAlignment.Center;

            _activateTextView.Text = Translation.Instance.Translations["MOBILE_BIOMETRIC_AUTHENTICATION_DIALOG_ACTIVATE"];
            _laterTextView.Text = Translation.Instance.Translations["MOBILE_BIOMETRIC_AUTHENTICATION_DIALOG_LATER"];

            _activateFingerprintButton.Click += ActivationButton_Click;
            _laterButton.Click += LaterButton_Click;
        }

        private void LaterButton_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        private void ActivationButton_Click(object sender, EventArgs e)
        {
            UseFingerPrintAccept?.Invoke();
            // The accept event fires before Dismiss, while the dialog is still showing.
            Dismiss();
        }
    }
}
