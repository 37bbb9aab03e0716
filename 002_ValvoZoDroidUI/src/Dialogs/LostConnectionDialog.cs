using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Plugin.Connectivity;

namespace ValvoZo.Droid.UI.Dialogs
{
    using Activity = Android.App.Activity;

    /// <summary>
    /// Full-screen notice that the device is offline. It cannot be dismissed with back; try again closes it once
    /// the device is connected again and leaves it up while it is not.
    /// </summary>
    public class LostConnectionDialog : Dialog
    {
        [BindView(Resource.Id.bt_lost_connection_try_again)] private Button _tryAgainButton;

        public LostConnectionDialog(Activity activity, int themeResId) : base(activity, themeResId)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            RequestWindowFeature((int)WindowFeatures.NoTitle);

            View view = View.Inflate(Context, Resource.Layout.dialog_lost_connection, null);
            SetContentView(view);
            Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            Cheeseknife.Bind(this, view);
            SetCancelable(false);

            _tryAgainButton.Click += TryAgainButton_Click;
        }

        private void TryAgainButton_Click(object sender, EventArgs e)
        {
            if (CrossConnectivity.Current.IsConnected)
            {
                Dismiss();
            }
        }
    }
}
