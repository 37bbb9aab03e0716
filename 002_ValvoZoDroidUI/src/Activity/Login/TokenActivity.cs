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
    /// Enrolment of this device: the corporate id and the enrolment token are checked for format,
    /// then sent by the view model. A registered token leads to the success screen, then to login.
    /// </summary>
    [global::Android.App.Activity(Label = "Token", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class TokenActivity : BaseActivity<TokenViewModel>
    {
        [BindView(Resource.Id.et_corp)]
        EditText _corpEditText;
        [BindView(Resource.Id.tv_error_corp)]
        TextView _corpError;
        [BindView(Resource.Id.et_token)]
        EditText _tokenEditText;
        [BindView(Resource.Id.tv_error_token)]
        TextView _tokenError;
        [BindView(Resource.Id.bt_validate)]
        Button _generateButton;

        protected override int LayoutId => Resource.Layout.activity_token;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Cheeseknife.Bind(this);
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _generateButton.Click += GenerateButton_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _generateButton.Click -= GenerateButton_Click;
        }

        /// <summary>
        /// Each field shows its own error when its format is wrong; nothing is sent until both are
        /// right.
        /// </summary>
        async void GenerateButton_Click(object sender, EventArgs e)
        {
            var corpIsCorrect = ViewModel.CorpFormatIsCorrect(_corpEditText.Text);
            var tokenIsCorrect = ViewModel.TokenFormatIsCorrect(_tokenEditText.Text);
            _corpError.Visibility = corpIsCorrect ? ViewStates.Gone : ViewStates.Visible;
            _tokenError.Visibility = tokenIsCorrect ? ViewStates.Gone : ViewStates.Visible;

            if (corpIsCorrect && tokenIsCorrect)
            {
                await ViewModel.Generate(_corpEditText.Text, _tokenEditText.Text);
            }
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.TokenError):
                    if (ViewModel.TokenError)
                    {
                        _tokenError.Visibility = ViewStates.Visible;
                    }
                    break;
                case nameof(ViewModel.TokenDefined):
                    if (ViewModel.TokenDefined)
                    {
                        // TokenSuccessfulActivity only finishes when tapped, so it is opened over
                        // the login screen, which shows once it closes; this screen is done.
                        StartActivity(typeof(LoginActivity));
                        StartActivity(typeof(TokenSuccessfulActivity));
                        Finish();
                    }
                    break;
            }
        }
    }
}
