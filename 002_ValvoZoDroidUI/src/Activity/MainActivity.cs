/*
 * Home screen with a bottom toolbar of five tabs that swaps fragments inside one container. A tab
 * click calls into MainViewModel, except Feedbacks, which starts a separate activity. When the
 * view model then reports a SelectedView change, OnViewModelPropertyChanged replaces the shown
 * fragment with a new instance. UpdateNavigationBar, which is public, shows the indicator under
 * the chosen tab and tints its icon. OnResume refreshes the notification badge. If that lookup
 * throws a NullReferenceException, the user is sent to a fresh login task instead.
 */
using ValvoZo.Droid.UI.Activity.Login;
using ValvoZo.Droid.UI.Activity.RequestFeedback;
using ValvoZo.Droid.UI.Fragments.Faq;
using ValvoZo.Droid.UI.Fragments.Home;
using ValvoZo.Droid.UI.Fragments.MyAccount;
using ValvoZo.Droid.UI.Fragments.Notification;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Plugin.CurrentActivity;
using Activity = Android.App.Activity;

namespace ValvoZo.Droid.UI.Activity
{
    [global::Android.App.Activity(Label = "@string/app_name", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : BaseActivity<MainViewModel>, Android.Support.V4.App.FragmentManager.IOnBackStackChangedListener
    {
        /// <summary>
        /// Clickable tab areas. Their view ids are what Toolbar_MenuClick switches on, so these ids
        /// and the case labels must match.
        /// </summary>
        private ConstraintLayout _containerHome;
        private ConstraintLayout _containerAccount;
        private ConstraintLayout _containerFeedbacks;
        private ConstraintLayout _containerNotification;
        private ConstraintLayout _containerSearch;

        private Toolbar _navBar;

        /// <summary>
        /// Tab icons that UpdateColorSelectedView tints black or with the selected colour.
        /// </summary>
        private ImageView _ivBtnHome;
        private ImageView _ivBtnAccount;
        private ImageView _ivBtnFeedbacks;
        private ImageView _ivBtnNotification;
        private ImageView _ivBtnSearch;

        /// <summary>
        /// Indicator images under each tab; UpdateNavigationBar makes exactly one of them visible
        /// for a known view type.
        /// </summary>
        private ImageView _ivFooterHome;
        private ImageView _ivFooterAccount;
        private ImageView _ivFooterFeedbacks;
        private ImageView _ivFooterNotification;
        private ImageView _ivFooterSearch;

        /// <summary>
        /// Badge over the notification tab, shown only when the count is above zero.
        /// </summary>
        private ConstraintLayout _notificationNumberContainer;
        private TextView _notificationNumberTV;

        /// <summary>
        /// The home fragment currently held, kept so that RefreshHomeFragment can detach and
        /// re-attach it.
        /// </summary>
        private HomeFragment _homeFragment;

        protected override int LayoutId => Resource.Layout.activity_main;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // custom toolbar
            _ivBtnHome = FindViewById<ImageView>(Resource.Id.iv_btnHome);
            _ivBtnAccount = FindViewById<ImageView>(Resource.Id.iv_btnAccount);
            _ivBtnFeedbacks = FindViewById<ImageView>(Resource.Id.iv_btnFeedbacks);
            _ivBtnNotification = FindViewById<ImageView>(Resource.Id.iv_btnNotification);
            _ivBtnSearch = FindViewById<ImageView>(Resource.Id.iv_btnSearch);

            _navBar = FindViewById<Toolbar>(Resource.Id.toolbar);

            _ivFooterHome = FindViewById<ImageView>(Resource.Id.view_footerHome);
            _ivFooterAccount = FindViewById<ImageView>(Resource.Id.view_footerAccount);
            _ivFooterFeedbacks = FindViewById<ImageView>(Resource.Id.view_footerFeedbacks);
            _ivFooterNotification = FindViewById<ImageView>(Resource.Id.view_footerNotification);
            _ivFooterSearch = FindViewById<ImageView>(Resource.Id.view_footerSearch);

            _containerHome = FindViewById<ConstraintLayout>(Resource.Id.containerHome);
            _containerAccount = FindViewById<ConstraintLayout>(Resource.Id.containerAccount);
            _containerFeedbacks = FindViewById<ConstraintLayout>(Resource.Id.containerFeedbacks);
            _containerNotification = FindViewById<ConstraintLayout>(Resource.Id.containerNotification);
            _containerSearch = FindViewById<ConstraintLayout>(Resource.Id.containerSearch);

            _notificationNumberContainer = FindViewById<ConstraintLayout>(Resource.Id.notificationNumberContainer);
            _notificationNumberTV = FindViewById<TextView>(Resource.Id.notificationNumber);

            // init fragments
            _homeFragment = new HomeFragment();
            // The first fragment is opened directly, without going through the view model, so Home
            // shows before any tab is clicked.
            OpenFragment(_homeFragment);

            this.SupportFragmentManager.AddOnBackStackChangedListener(this);

            // This registers the screen with CrossCurrentActivity, which the base class uses to
            // find the activity on which to show the lost-connection dialog.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
        }

        /// <summary>
        /// Example: a count of 3 shows the badge with the text "3". A count of 0 or less hides the
        /// badge and leaves its old text unchanged.
        /// </summary>
        public void UpdateNotificationCount(int count)
        {
            if (count > 0)
            {
                _notificationNumberContainer.Visibility = ViewStates.Visible;
                _notificationNumberTV.Text = count.ToString();
            }
            else
            {
                _notificationNumberContainer.Visibility = ViewStates.Gone;
            }
        }

        protected override void SubscribeToViewEvents()
        {
            // The base method calls the virtual UnsubscribeFromViewEvents, which runs the override
            // below, so the tab click handlers are removed before being added again and never fire
            // twice.
            base.SubscribeToViewEvents();
            _containerHome.Click += Toolbar_MenuClick;
            _containerAccount.Click += Toolbar_MenuClick;
            _containerFeedbacks.Click += Toolbar_MenuClick;
            _containerNotification.Click += Toolbar_MenuClick;
            _containerSearch.Click += Toolbar_MenuClick;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _containerHome.Click -= Toolbar_MenuClick;
            _containerAccount.Click -= Toolbar_MenuClick;
            _containerFeedbacks.Click -= Toolbar_MenuClick;
            _containerNotification.Click -= Toolbar_MenuClick;
            _containerSearch.Click -= Toolbar_MenuClick;
        }

        protected override void OnResume()
        {
            base.OnResume();
            try
            {
                // The count is read on every resume, so it also reflects changes made while
                // another screen was in front.
                UpdateNotificationCount(ViewModel.GetNotificationCount());
            }
            catch (System.NullReferenceException)
            {
                Intent intent = new Intent(this.ApplicationContext, typeof(LoginActivity));
                // NewTask with ClearTask removes this screen and the rest of the task, so Back
                // from login cannot return here.
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                StartActivity(intent);
            }
        }

        private void Toolbar_MenuClick(object sender, System.EventArgs e)
        {
            // The sender is always one of the five containers subscribed above, so the cast to
            // View holds.
            switch ((sender as View).Id)
            {
                case Resource.Id.containerHome:
                    ViewModel.SetSelectedViewType(ViewTypeEnum.Home);
                    break;
                case Resource.Id.containerAccount:
                    ClickAccount();
                    break;
                case Resource.Id.containerFeedbacks:
                    // Feedbacks starts its own activity, not a fragment, and SelectedView is left
                    // as it was.
                    StartActivity(typeof(RequestFeedbackActivity));
                    break;
                case Resource.Id.containerNotification:
                    ViewModel.SetSelectedViewType(ViewTypeEnum.Notification);
                    break;
                case Resource.Id.containerSearch:
                    OpenSearchFragment();
                    break;
            }
        }

        public void ClickAccount()
        {
            // The view model is told about the account page before the view type changes, and so
            // before the account fragment opens.
            ViewModel.ClickAccountPage();
            ViewModel.SetSelectedViewType(ViewTypeEnum.Account);
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // The base call is made first so that loader and maintenance handling still run for
            // every property.
            base.OnViewModelPropertyChanged(propertyName);
            if (propertyName == nameof(MainViewModel.SelectedView))
            {
                switch (ViewModel.SelectedView)
                {
                    case ViewTypeEnum.Home:
                        // This new HomeFragment is stored in _homeFragment, so after returning
                        // to home, RefreshHomeFragment acts on the one on screen.
                        _homeFragment = new HomeFragment();
                        OpenFragment(_homeFragment);
                        break;
                    case ViewTypeEnum.Search:
                        OpenFragment(new FAQFragment());
                        break;
                    case ViewTypeEnum.Account:
                        OpenFragment(new AccountFragment());
                        break;
                    // Feedbacks is served by its own activity, so no fragment opens here.
                    case ViewTypeEnum.Feedbacks:
                        break;
                    case ViewTypeEnum.Notification:
                        OpenFragment(new NotificationFragment());
                        break;
                }
            }
        }

        private void OpenFragment(Android.Support.V4.App.Fragment fragment)
        {
            FragmentTransaction transaction = this.SupportFragmentManager.BeginTransaction();
            // The fragment replaces whatever is in the container. It is not added to the back
            // stack, so Back does not step back through earlier tabs.
            transaction.Replace(Resource.Id.main_and_search_container, fragment, "fragment");
            transaction.Commit();
        }

        public void RefreshHomeFragment()
        {
            // Detaching and then re-attaching the same fragment in one transaction destroys its
            // view and builds it again, which reloads its content without making a new instance.
            this.SupportFragmentManager.BeginTransaction().Detach(_homeFragment).Attach(_homeFragment).Commit();
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result result, Intent data)
        {
            base.OnActivityResult(requestCode, result, data);
            foreach (var v in this.SupportFragmentManager.Fragments)
            {
            }
        }

        public void OpenSearchFragment()
        {
            ViewModel.SetSelectedViewType(ViewTypeEnum.Search);
        }

        public void HideNavBar()
        {
            // The null check covers a layout that has no view with the toolbar id.
            if (_navBar != null)
            {
                _navBar.Visibility = ViewStates.Gone;
            }
        }

        public void ShowNavBar()
        {
            if (_navBar != null)
            {
                _navBar.Visibility = ViewStates.Visible;
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
        }

        public void UpdateNavigationBar(ViewTypeEnum selectedView)
        {

            // A value outside these five cases changes no indicator, yet the icon colours are
            // still reset below.
            switch (selectedView)
            {
                case ViewTypeEnum.Home:
                    _ivFooterHome.Visibility = ViewStates.Visible;
                    _ivFooterAccount.Visibility = ViewStates.Gone;
                    _ivFooterFeedbacks.Visibility = ViewStates.Gone;
                    _ivFooterNotification.Visibility = ViewStates.Gone;
                    _ivFooterSearch.Visibility = ViewStates.Gone;
                    break;
                case ViewTypeEnum.Account:
                    _ivFooterHome.Visibility = ViewStates.Gone;
                    _ivFooterAccount.Visibility = ViewStates.Visible;
                    _ivFooterFeedbacks.Visibility = ViewStates.Gone;
                    _ivFooterNotification.Visibility = ViewStates.Gone;
                    _ivFooterSearch.Visibility = ViewStates.Gone;
                    break;
                case ViewTypeEnum.Feedbacks:
                    _ivFooterHome.Visibility = ViewStates.Gone;
                    _ivFooterAccount.Visibility = ViewStates.Gone;
                    _ivFooterFeedbacks.Visibility = ViewStates.Visible;
                    _ivFooterNotification.Visibility = ViewStates.Gone;
                    _ivFooterSearch.Visibility = ViewStates.Gone;
                    break;
                case ViewTypeEnum.Notification:
                    _ivFooterHome.Visibility = ViewStates.Gone;
                    _ivFooterAccount.Visibility = ViewStates.Gone;
                    _ivFooterFeedbacks.Visibility = ViewStates.Gone;
                    _ivFooterNotification.Visibility = ViewStates.Visible;
                    _ivFooterSearch.Visibility = ViewStates.Gone;
                    break;
                case ViewTypeEnum.Search:
                    _ivFooterHome.Visibility = ViewStates.Gone;
                    _ivFooterAccount.Visibility = ViewStates.Gone;
                    _ivFooterFeedbacks.Visibility = ViewStates.Gone;
                    _ivFooterNotification.Visibility = ViewStates.Gone;
                    _ivFooterSearch.Visibility = ViewStates.Visible;
                    break;
            }

            UpdateColorSelectedView(selectedView);

        }

        private void UpdateColorSelectedView(ViewTypeEnum selectedView)
        {
            // Every icon apart from Feedbacks is reset to black before one is tinted, so exactly
            // one is highlighted for Home, Account, Notification or Search. For Feedbacks none is
            // highlighted.
            _ivBtnHome.SetColorFilter(Color.Black);
            _ivBtnAccount.SetColorFilter(Color.Black);
            _ivBtnNotification.SetColorFilter(Color.Black);
            _ivBtnSearch.SetColorFilter(Color.Black);

            // The colour resource is resolved into a Color so that it can be passed to
            // SetColorFilter.
            Color colorSelected = new Color(ContextCompat.GetColor(this, Resource.Color.app_blue));

            switch (selectedView)
            {
                case ViewTypeEnum.Home:
                    _ivBtnHome.SetColorFilter(colorSelected);
                    break;
                case ViewTypeEnum.Account:
                    _ivBtnAccount.SetColorFilter(colorSelected);
                    break;
                case ViewTypeEnum.Feedbacks:
                    break;
                case ViewTypeEnum.Notification:
                    _ivBtnNotification.SetColorFilter(colorSelected);
                    break;
                case ViewTypeEnum.Search:
                    _ivBtnSearch.SetColorFilter(colorSelected);
                    break;
            }
        }

        public void OnBackStackChanged()
        {
        }
    }
}
