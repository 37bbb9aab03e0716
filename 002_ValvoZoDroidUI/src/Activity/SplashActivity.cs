using System;
using System.Diagnostics;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CheeseBind;
using Com.Bumptech.Glide;
using ValvoZo.Droid.UI.Activity.Login;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Activity
{
    /// <summary>
    /// Launcher: shows the splash image while the view model settles the language, downloads the
    /// translations and asks for the maintenance state, then opens login when a token is saved on
    /// this device, or token enrolment when none is.
    /// </summary>
    [global::Android.App.Activity(Label = "@string/app_name", MainLauncher = true, Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class SplashActivity : BaseActivity<SplashViewModel>
    {
        [BindView(Resource.Id.iv_splash_screen)]
        ImageView _splashImage;

        /// <summary>
        /// The splash stays on screen at least DISPLAY_DURATION_MS from its creation, however fast
        /// the view model loads.
        /// </summary>
        readonly Stopwatch _shownSince = Stopwatch.StartNew();

        protected override int LayoutId => Resource.Layout.activity_splash_screen;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Cheeseknife.Bind(this);
            Glide.With(ApplicationContext)
                .Load(Resource.Drawable.splashscreen)
                .Into(_splashImage);
        }

        /// <summary>
        /// LoadSuccess turns true once StartAsync has run to its end, after TokenAvailable and
        /// IsMaintenance are set. Under maintenance the base class has opened the maintenance screen
        /// and the splash waits: it loads again when it comes back to the front.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            if (propertyName == nameof(ViewModel.LoadSuccess) && ViewModel.LoadSuccess && !ViewModel.IsMaintenance)
            {
                var remaining = Math.Max(0, Shared.Utils.Constants.SplashScreen.DISPLAY_DURATION_MS - _shownSince.ElapsedMilliseconds);
                new Handler().PostDelayed(OpenNextScreen, remaining);
            }
        }

        /// <summary>
        /// The splash is finished so that back from the next screen leaves the app.
        /// </summary>
        void OpenNextScreen()
        {
            StartActivity(ViewModel.TokenAvailable ? typeof(LoginActivity) : typeof(TokenActivity));
            Finish();
        }
    }
}
