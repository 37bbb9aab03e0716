using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.Constraints;
using CheeseBind;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.ViewModel.Faq;
using ValvoZo.Droid.UI.Adapter.Faq;

namespace ValvoZo.Droid.UI.Fragments.Faq
{
    /// <summary>
    /// Full results list for a term received through the "term" argument; redraws whenever the view
    /// model raises "Faqs".
    /// </summary>
    public class FAQResultsFragment : BaseFragment<FaqResultsViewModel>
    {
        protected override int LayoutId => Resource.Layout.faq_results_fragment;
        private string _term = "";

        [BindView(Resource.Id.cl_faq_result_back_container)]
        ConstraintLayout clFaqResultBackContainer;

        [BindView(Resource.Id.tv_faq_result_page_name)]
        TextView tvFaqResultPageName;

        [BindView(Resource.Id.txt_result)]
        TextView txtResult;

        [BindView(Resource.Id.rvResults)]
        RecyclerView rvResults;

        /// <summary>
        /// The term travels in the arguments bundle so it survives the fragment being recreated.
        /// </summary>
        public static FAQResultsFragment NewInstance(string term)
        {
            var args = new Bundle();
            args.PutString("term", term);
            var frag = new FAQResultsFragment { Arguments = args };
            return frag;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            Cheeseknife.Bind(this, view);

            // Falls back to "" when the key is absent; a missing Arguments bundle leaves null.
            _term = Arguments?.GetString("term", "");

            tvFaqResultPageName.Text = "FAQ";

            rvResults.SetLayoutManager(new LinearLayoutManager(Activity, RecyclerView.Vertical, false));
            rvResults.NestedScrollingEnabled = false;
            rvResults.ScrollToPosition(0);

            return view;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);

            switch (propertyName)
            {

                case "Faqs":
                    if (ViewModel.Faqs.Count > 0)
                    {
                        rvResults.Visibility = Android.Views.ViewStates.Visible;

                        // Singular/plural as on the search screen, plus the quoted term: 2 gives 2
                        // RESULTS FOR "term".
                        if (ViewModel.Faqs.Count > 1)
                            txtResult.Text = ViewModel.Faqs.Count.ToString() + " " + Translation.Instance.Translations["RESULTS"] + " " + Translation.Instance.Translations["FOR"] + " \"" + _term + "\"";
                        else
                            txtResult.Text = ViewModel.Faqs.Count.ToString() + " " + Translation.Instance.Translations["RESULT"] + " " + Translation.Instance.Translations["FOR"] + " \"" + _term + "\"";

                        FAQAdapter Adapter = new FAQAdapter(ViewModel.Faqs, _term);
                        Adapter.FaqClicked -= AdapterFaqClicked;
                        Adapter.FaqClicked += AdapterFaqClicked;

                        rvResults.SetAdapter(Adapter);
                        // Returning skips the no-results branch that follows.
                        return;
                    }

                    rvResults.Visibility = Android.Views.ViewStates.Gone;

                    txtResult.Text = Translation.Instance.Translations["NO_RESULTS"];
                    break;


            }
        }

        void AdapterFaqClicked(ValvoZo.Shared.Entities.Model.Faq.Faq Faq)
        {
            ViewModel.QuestionClicked(Faq.IdQuestion);

            FragmentTransaction transaction = Activity.SupportFragmentManager.BeginTransaction();
            // The detail screen's origin label says it was opened from the results list, not the
            // search screen.
            transaction.Replace(Resource.Id.content_frame, FAQDetailFragment.NewInstance("FAQ " + Translation.Instance.Translations["RESULTS"]), "FAQDetailFragment");
            transaction.AddToBackStack("FAQDetailFragment");
            transaction.Commit();
        }


        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            clFaqResultBackContainer.Click += BackContainerClick;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            clFaqResultBackContainer.Click -= BackContainerClick;
        }

        void BackContainerClick(object sender, System.EventArgs e)
        {
            // Same effect as the system back button: returns to the previous entry on the back
            // stack.
            Activity.SupportFragmentManager.PopBackStackImmediate();
        }
    }
}
