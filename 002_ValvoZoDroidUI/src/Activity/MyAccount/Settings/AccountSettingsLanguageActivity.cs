/*
 * Lets the user choose the app language from a list backed by the view model. OnCreate looks up
 * the views, gives the RecyclerView a vertical layout and applies the current translations. The
 * list adapter is not created until the view model raises Languages. A tap on a row sends that
 * row's language code to UpdateLanguage. When TransactionsLoaded turns true, the labels are
 * re-read and the list is redrawn, and LanguageName feeds the current-language label. Both the
 * header back button and the system back button close this screen and open
 * AccountSettingsHomeActivity, while the close button only closes it.
 */
using Android.App;
using Android.OS;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Adapter.Settings;
using ValvoZo.Shared;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Settings.ViewModel;
using Android.Support.Constraints;
using Android.Widget;
using Android.Support.V7.Widget;
using System;
using Android.Runtime;
using Android.Content.PM;
using Android.Views;
using Plugin.CurrentActivity;
using Plugin.Fingerprint;
using Android.Content.Res;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Activity.MyAccount.Settings
{
    [global::Android.App.Activity(Label = "AccountSettingsLanguageActivity", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class AccountSettingsLanguageActivity : BaseActivity<AccountSettingsLanguageViewModel>
    {
        ConstraintLayout _backContainer, _closeContainer;
        TextView _title, _currentLanguageLabel, _currentLanguageValue, _settingsLabel;
        RecyclerView _recyclerView;
        /// <summary>
        /// This stays null until the view model raises Languages, which is why the subscribe and
        /// unsubscribe methods check it before touching its event.
        /// </summary>
        LanguageAdapter _adapter;

        protected override int LayoutId => Resource.Layout.sub_activity_my_account_settings_language;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _backContainer = FindViewById<ConstraintLayout>(Resource.Id.view_top_header_back_container);
            _closeContainer = FindViewById<ConstraintLayout>(Resource.Id.view_top_header_close_container);
            _title = FindViewById<TextView>(Resource.Id.fragment_sub_account_settings_language_label);
            _currentLanguageLabel = FindViewById<TextView>(Resource.Id.fragment_sub_account_settings_text_current_language);
            _currentLanguageValue = FindViewById<TextView>(Resource.Id.fragment_sub_account_settings_language);
            _settingsLabel = FindViewById<TextView>(Resource.Id.activity_sub_account_settings_notifications_settings_label);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.activity_sub_account_management_language_recyclerview);

            _recyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
           

            // Applies whatever Translation.Instance holds at creation; the same method runs again
            // once TransactionsLoaded reports a finished load.
            SetTranslations();
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.Languages):
                    // A new adapter is built each time Languages is raised, and the click handler
                    // is attached to that new instance here.
                    _adapter = new LanguageAdapter(ViewModel.Languages);
                    _adapter.ChooseLanguageClicked += Adapter_ChooseLanguageClicked;
                    _recyclerView.SetAdapter(_adapter);
                    break;
                case nameof(ViewModel.TransactionsLoaded):
                    // The change to false is ignored, so the labels and rows refresh only when a
                    // load completes.
                    if (!ViewModel.TransactionsLoaded)
                        return;
                    SetTranslations();
                    // Makes every row rebind against the adapter's list.
                    _adapter.NotifyDataSetChanged();
                    break;
                case nameof(ViewModel.LanguageName):
                    _currentLanguageValue.Text = ViewModel.LanguageName;
                    break;
            }
        }

        /// <summary>
        /// The position indexes ViewModel.Languages directly, which only matches because the
        /// adapter was built from that same list; for example, a tap on row 2 sends
        /// Languages[2].LanguageCode.
        /// </summary>
        async void Adapter_ChooseLanguageClicked(int position)
        {
            await ViewModel.UpdateLanguage(ViewModel.Languages[position].LanguageCode);
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backContainer.Click -= BackContainer_Click;
            _closeContainer.Click -= CloseContainer_Click;
            if (_adapter != null)
            {
                _adapter.ChooseLanguageClicked -= Adapter_ChooseLanguageClicked;
            }
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backContainer.Click += BackContainer_Click;
            _closeContainer.Click += CloseContainer_Click;
            if (_adapter != null)
            {
                _adapter.ChooseLanguageClicked += Adapter_ChooseLanguageClicked;
            }
        }

        /// <summary>
        /// The back button finishes this screen and explicitly starts the settings home screen
        /// instead of relying on the back stack.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
            StartActivity(typeof(AccountSettingsHomeActivity));
        }

        /// <summary>
        /// Unlike back, close only finishes and does not start the settings home screen.
        /// </summary>
        void CloseContainer_Click(object sender, EventArgs e) => Finish();

        void BackContainer_Click(object sender, EventArgs e)
        {
            Finish();
            StartActivity(typeof(AccountSettingsHomeActivity));
        }

        void SetTranslations()
        {
            _settingsLabel.Text = Translation.Instance.Translations["SETTINGS_TITLE"];
            _title.Text = Translation.Instance.Translations["MOBILE_SETTINGS_LANGUAGE"];
            _currentLanguageLabel.Text = Translation.Instance.Translations["CURRENT_LANGUAGE"];
        }

    }
}
