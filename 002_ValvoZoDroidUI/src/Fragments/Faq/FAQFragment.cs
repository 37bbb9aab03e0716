using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V4.App;
using System;
using Android.Views;
using Android.Widget;
using Android.Support.Constraints;
using CheeseBind;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.ViewModel.Faq;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Adapter.Faq;
using Android.Content;
using Android.Gms.Common;
using Android.Support.Design.Widget;
using Android.Text;
using System.Threading;

using System.Timers;

namespace ValvoZo.Droid.UI.Fragments.Faq
{
    /// <summary>
    /// Search screen for frequently asked questions: typing restarts a one-shot timer so the search
    /// runs only after a pause, then the result count, the view-all row and the list follow the
    /// view model's LoadSuccess.
    /// </summary>
    public class FAQFragment : BaseFragment<FaqViewModel>
    {
        protected override int LayoutId => Resource.Layout.faq_fragment;

        [BindView(Resource.Id.tv_faq_title)]
        TextView tvFaqTitle;

        [BindView(Resource.Id.tv_faq_desc)]
        TextView tvFaqDesc;

        [BindView(Resource.Id.edt_enter_keyword)]
        TextInputEditText edtEnterKeyword;

        [BindView(Resource.Id.cl_view_all)]
        ConstraintLayout clViewAll;

        [BindView(Resource.Id.tv_view_all)]
        TextView tvViewAll;

        [BindView(Resource.Id.btn_view_all)]
        ImageButton btnViewAll;

        [BindView(Resource.Id.tv_result_count)]
        readonly TextView tvResultCount;

        [BindView(Resource.Id.recycler_faq_results)]
        RecyclerView recyclerFaqResults;

        /// <summary>
        /// Shared by the text watcher and the elapsed handler; Elapsed is raised on a thread-pool
        /// thread, not the UI thread.
        /// </summary>
        System.Timers.Timer _timer = new System.Timers.Timer();
        private string _term = "";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState) as ViewGroup;
            Cheeseknife.Bind(this, view);

            recyclerFaqResults.SetLayoutManager(new LinearLayoutManager(Activity, RecyclerView.Vertical, false));
            recyclerFaqResults.NestedScrollingEnabled = false;
            recyclerFaqResults.ScrollToPosition(0);

            SetTranslationLabels();
            (Activity as MainActivity)?.UpdateNavigationBar(ViewTypeEnum.Search);
            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            clViewAll.Visibility = Android.Views.ViewStates.Gone;
            tvResultCount.Visibility = Android.Views.ViewStates.Gone;

            // One-shot: each keystroke restarts it, so a search fires once, 700 ms after the last
            // change.
            _timer.AutoReset = false;
            _timer.Interval = 700;
            // Started once here so an initial search runs with the empty term about 700 ms after
            // the view appears.
            _timer.Start();
        }

        void SetTranslationLabels()
        {
            tvFaqTitle.Text = "FAQ";
            tvFaqDesc.Text = Translation.Instance.Translations["FAQ_INFO"];
            tvViewAll.Text = Translation.Instance.Translations["FAQ_VIEW_ALL"];
            edtEnterKeyword.Hint = Translation.Instance.Translations["MOBILE_SEARCH_KEYWORDS_LABEL"];
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {
                case "LoadSuccess":
                    if (ViewModel.LoadSuccess) 
                    {
                        tvResultCount.Visibility = Android.Views.ViewStates.Visible;
                        // A zero count hides the list and the view-all row and shows the
                        // no-results text instead of an empty list.
                        if (ViewModel.Faqs.Count > 0)
                        {
                            recyclerFaqResults.Visibility = Android.Views.ViewStates.Visible;

                            clViewAll.Visibility = Android.Views.ViewStates.Visible;
                            // Exactly one hit takes the singular label: 1 gives "1 RESULT", 3
                            // gives "3 RESULTS" (translated).
                            if (ViewModel.Faqs.Count > 1)
                                tvResultCount.Text = ViewModel.Faqs.Count.ToString() + " " + Translation.Instance.Translations["RESULTS"];
                            else
                                tvResultCount.Text = ViewModel.Faqs.Count.ToString() + " " + Translation.Instance.Translations["RESULT"];

                            // A fresh adapter per load carries the term it was built for; the -=
                            // before += keeps the handler attached at most once.
                            FAQAdapter Adapter = new FAQAdapter(ViewModel.Faqs, _term);
                            Adapter.FaqClicked -= AdapterFaqClicked;
                            Adapter.FaqClicked += AdapterFaqClicked;

                            recyclerFaqResults.SetAdapter(Adapter);
                            // Returning skips the no-results branch below.
                            return;
                        }

                        recyclerFaqResults.Visibility = Android.Views.ViewStates.Gone;

                        clViewAll.Visibility = Android.Views.ViewStates.Gone;

                        tvResultCount.Text = Translation.Instance.Translations["NO_RESULTS"];
                    }
                    break;
                case "IsSearching":
                    break;

            }
        }

        void AdapterFaqClicked(ValvoZo.Shared.Entities.Model.Faq.Faq Faq)
        {
            ViewModel.QuestionClicked(Faq.IdQuestion);

            FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
            // The detail screen is told its origin as the "FAQ" label; back returns here through
            // the back stack.
            transaction.Replace(Resource.Id.content_frame, FAQDetailFragment.NewInstance("FAQ"), "FAQDetailFragment");
            transaction.AddToBackStack("FAQDetailFragment");
            transaction.Commit();
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();

            // Every += here needs the matching -= in UnsubscribeFromViewEvents, or handlers would
            // pile up on repeated subscribe calls.
            _timer.Elapsed += TimerEvent;
            edtEnterKeyword.TextChanged += EdtEnterKeywordTextChanged;
            clViewAll.Click += BtnViewAllClick;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();

            _timer.Elapsed -= TimerEvent;
            edtEnterKeyword.TextChanged -= EdtEnterKeywordTextChanged;
            clViewAll.Click -= BtnViewAllClick;
        }

        void EdtEnterKeywordTextChanged(object sender, TextChangedEventArgs e)
        {
            // Only the trimmed term is kept, so "  foo " and "foo" search the same.
            _term = e.Text.ToString().Trim();
            // ici lancer Timer pour eviter un refresh d'amblée ;
            _timer.Stop();
            _timer.Start();
        }
        void BtnViewAllClick(object sender, EventArgs e)
        {
            FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
            // The term is passed as an argument so the results screen can search and label with
            // what was typed.
            transaction.Replace(Resource.Id.content_frame, FAQResultsFragment.NewInstance(_term), "FAQResultsFragment");
            transaction.AddToBackStack("FAQResultsFragment");
            transaction.Commit();
        }

        /// <summary>
        /// async void because it is an event handler; an exception thrown by Search is not caught
        /// here.
        /// </summary>
        private async void TimerEvent(Object sender, ElapsedEventArgs e)
        {
            await ViewModel.Search(_term);
        }
    }
}
