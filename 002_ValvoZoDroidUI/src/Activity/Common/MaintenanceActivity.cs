using System;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using CheeseBind;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Activity.Common
{
    /// <summary>
    /// Shown while the server is under maintenance. Try again asks the server, and the screen closes once the
    /// server says the maintenance is over, back to the screen that opened it. Single top: the view models of one
    /// screen that all hear 503 open it once.
    /// </summary>
    [global::Android.App.Activity(Label = "Maintenance", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode = LaunchMode.SingleTop)]
    public class MaintenanceActivity : BaseActivity<MaintenanceViewModel>
    {
        [BindView(Resource.Id.bt_maintenance_try_again)]
        Button _tryAgainButton;

        protected override int LayoutId => Resource.Layout.activity_maintenance;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Cheeseknife.Bind(this);
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _tryAgainButton.Click += TryAgainButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _tryAgainButton.Click -= TryAgainButton_Click;
        }

        async void TryAgainButton_Click(object sender, EventArgs e)
        {
            await ViewModel.GetMaintenance();
        }

        /// <summary>
        /// Closes when the server says the maintenance is over. The base opens a maintenance screen when the flag
        /// turns true; this screen is that one already.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (propertyName == nameof(ViewModel.IsMaintenance))
            {
                if (!ViewModel.IsMaintenance)
                {
                    Finish();
                }
            }
            else
            {
                base.OnViewModelPropertyChanged(propertyName);
            }
        }
    }
}
