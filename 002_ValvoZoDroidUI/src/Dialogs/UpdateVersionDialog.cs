using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Plugin.LatestVersion;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Centred prompt that sends the user to the store listing for the app.
    /// </summary>
    public class UpdateVersionDialog : Dialog
    {
        /// <summary>
        /// Opens the store whenever a dialog it is attached to is dismissed.
        /// </summary>
        internal class UpdateVersionDialogDismissListener : Java.Lang.Object, IDialogInterfaceOnDismissListener
        {
            public void OnDismiss(IDialogInterface dialog)
            {
               CrossLatestVersion.Current.OpenAppInStore();
            }
        }

        [BindView(Resource.Id.Message)] private TextView _message;
        [BindView(Resource.Id.ValidationButton)] private Button _validationButton;
        [BindView(Resource.Id.Title)] private TextView _title;


        public UpdateVersionDialog(Activity activity) : base(activity)
        {
        }

        public UpdateVersionDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Window.SetGravity(GravityFlags.Center);
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            View view = View.Inflate(Context, Resource.Layout.DialogPopupUpdate, null);
            SetContentView(view);
            Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            Cheeseknife.Bind(this, view);

            _title.Text = "New version available";

            _message.Text = "There is a new version of this app available. Please update it now.";

            _validationButton.Text = "Update";
            // Keeps the button text as written instead of the theme's all-caps default.
            _validationButton.SetAllCaps(false);

            _validationButton.Click += ValidationButton_Click;
        }

        void ValidationButton_Click(object sender, System.EventArgs e)
        {
            // Opens the store without dismissing, so the dialog is still there when the user
            // returns.
            CrossLatestVersion.Current.OpenAppInStore();
        }
    }
}
