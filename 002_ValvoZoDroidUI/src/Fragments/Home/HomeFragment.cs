using System;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Activity.External;
using ValvoZo.Droid.UI.Adapter.Home;
using ValvoZo.Droid.UI.Dialogs;
using ValvoZo.Droid.UI.Fragments.External;
using ValvoZo.Droid.Utils;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid.UI.Fragments.Home
{
    /// <summary>
    /// Home page: the company news, the fingerprint offer on the first connection, and the external
    /// content as two tabs (TabPageView: News, Jobs) whose fragment fills the tab container.
    /// </summary>
    public class HomeFragment : BaseFragment<HomeViewModel>
    {
        [BindView(Resource.Id.rv_home_page_news)]
        RecyclerView _newsRecyclerView;

        [BindView(Resource.Id.cl_tab_news)]
        ConstraintLayout _newsTab;

        [BindView(Resource.Id.cl_tab_job)]
        ConstraintLayout _jobsTab;

        [BindView(Resource.Id.tv_tab_news)]
        TextView _newsTabText;

        [BindView(Resource.Id.tv_tab_jobs)]
        TextView _jobsTabText;

        private UseFingerprintDialog _useFingerprintDialog;

        protected override int LayoutId => Resource.Layout.fragment_home;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Cheeseknife.Bind(this, view);

            _newsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _newsRecyclerView.NestedScrollingEnabled = false;

            // News is index 0 of TabPageView, so it is the tab shown first.
            OpenTab(TabPageView.News);
            (Activity as MainActivity)?.UpdateNavigationBar(ViewTypeEnum.Home);
            return view;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _newsTab.Click += NewsTab_Click;
            _jobsTab.Click += JobsTab_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _newsTab.Click -= NewsTab_Click;
            _jobsTab.Click -= JobsTab_Click;
        }

        /// <summary>
        /// A new adapter is built for each news list, so the click handler is wired once per list.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.News):
                    var adapter = new HomePageNewsAdapter(ViewModel.News);
                    adapter.NewsClicked += NewsClicked;
                    _newsRecyclerView.SetAdapter(adapter);
                    break;
                case nameof(ViewModel.FirstConnection):
                    if (ViewModel.FirstConnection)
                        ShowFingerprintDialog();
                    break;
            }
        }

        private void ShowFingerprintDialog()
        {
            _useFingerprintDialog = new UseFingerprintDialog(Activity);
            _useFingerprintDialog.UseFingerPrintAccept += UseFingerPrintAccept;
            _useFingerprintDialog.Show();
            ViewHelper.Init(_useFingerprintDialog);
        }

        private void UseFingerPrintAccept()
        {
            ViewModel.SetBiometricAuthentification(true);
        }

        /// <summary>
        /// ClickNews stores the item in the session, where the detail screen reads it, so it runs
        /// before StartActivity.
        /// </summary>
        private void NewsClicked(int position)
        {
            ViewModel.ClickNews(ViewModel.News[position]);
            Activity.StartActivity(typeof(NewsDetailActivity));
        }

        void NewsTab_Click(object sender, EventArgs e)
        {
            OpenTab(TabPageView.News);
        }

        void JobsTab_Click(object sender, EventArgs e)
        {
            OpenTab(TabPageView.Jobs);
        }

        /// <summary>
        /// Replaces the tab content without the back stack, as the account tabs do; the chosen tab
        /// is shown at full opacity, the other dimmed.
        /// </summary>
        private void OpenTab(TabPageView page)
        {
            _newsTabText.Alpha = page == TabPageView.News ? 1f : .4f;
            _jobsTabText.Alpha = page == TabPageView.Jobs ? 1f : .4f;

            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.fl_home_page_external_container,
                page == TabPageView.News ? (Android.Support.V4.App.Fragment)new ExternalNewsFragment() : new ExternalJobsFragment(), "ExternalFragment");
            transaction.Commit();
        }
    }
}
