using System;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Activity.Login
{
    /// <summary>
    /// Sign-in with the user name and PIN, or by fingerprint, which the view model offers itself at
    /// start when it was activated. Refusals come as messages through the toast; whichever way the
    /// user is authenticated, the main screen opens.
    /// </summary>
    [global::Android.App.Activity(Label = "Login", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class LoginActivity : BaseActivity<LoginViewModel>
    {
        [BindView(Resource.Id.loginInputText)]
        EditText _usernameEditText;
        [BindView(Resource.Id.passwordInputText)]
        EditText _pinEditText;
        [BindView(Resource.Id.loginButton)]
        Button _loginButton;

        protected override int LayoutId => Resource.Layout.activity_login;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Cheeseknife.Bind(this);
            UpdateLoginButton();
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _pinEditText.TextChanged += PinEditText_TextChanged;
            _loginButton.Click += LoginButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _pinEditText.TextChanged -= PinEditText_TextChanged;
            _loginButton.Click -= LoginButton_Click;
        }

        void PinEditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e) => UpdateLoginButton();

        /// <summary>
        /// The button is usable only while the PIN has the format the view model accepts.
        /// </summary>
        void UpdateLoginButton()
        {
            _loginButton.Enabled = ViewModel.PasswordFormatIsCorrect(_pinEditText.Text);
        }

        async void LoginButton_Click(object sender, EventArgs e)
        {
            await ViewModel.Login(_usernameEditText.Text, _pinEditText.Text);
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.Username):
                    // The view model fills in the user name saved by the last sign-in.
                    _usernameEditText.Text = ViewModel.Username;
                    break;
                case nameof(ViewModel.IsAuthenticated):
                    if (ViewModel.IsAuthenticated)
                    {
                        // Finished so that back from the main screen does not return here.
                        StartActivity(typeof(MainActivity));
                        Finish();
                    }
                    break;
            }
        }
    }
}
