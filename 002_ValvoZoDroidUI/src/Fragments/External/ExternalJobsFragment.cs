/*
 * Runs an external job search screen that switches one layout between three panels: a country
 * list, a search-history list with a cancel link, and the job results list. Tapping the search
 * icon focuses the filter field, and gaining focus loads history and opens the keyboard. A Search
 * key press with non-blank text, or a tap on a history entry, closes the history and returns to
 * the results list. Changes to the view model's Jobs, Countries, CountrySelected and History
 * properties rebuild the matching adapter or label. Focus is parked on a background view whenever
 * a panel closes, so the filter field can gain focus again.
 */
using System;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using ValvoZo.Droid.UI.Activity.External;
using ValvoZo.Droid.UI.Adapter.External;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.ViewModel.External;
using Java.Lang;
using Plugin.CurrentActivity;

namespace ValvoZo.Droid.UI.Fragments.External
{
    public class ExternalJobsFragment : BaseFragment<ExternalJobsViewModel>
    {
        /// <summary>
        /// Background view that takes focus whenever a panel closes. This pulls focus off the
        /// filter field, so its next focus gain fires JobFilterClick again.
        /// </summary>
        private View _currentView;
        private View _historyHeader;
        private EditText _etJobsFilter;
        private TextView _tvCancelResearch;
        private TextView _resultText;
        private TextView _searchHistoryLabel;
        private ImageView _clearHistory;
        private TextView _selectedCountry;
        private ImageView _searchIcon;
        private RecyclerView _jobsRecyclerView;
        private RecyclerView _searchedTermsRecyclerView;
        private RecyclerView _countriesRecyclerView;

        protected override int LayoutId => Resource.Layout.FragmentExternalJobs;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Android.OS.Bundle savedInstanceState)
        {
            // Every widget below is looked up in the view returned by the base call. A missing ID
            // leaves a null field that later handlers dereference.
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _currentView = view.FindViewById<View>(Resource.Id.popupBackground);
            _etJobsFilter = view.FindViewById<EditText>(Resource.Id.etJobsFilter);
            _tvCancelResearch = view.FindViewById<TextView>(Resource.Id.tvCancelResearch);
            _resultText = view.FindViewById<TextView>(Resource.Id.tvResultjobs);
            _searchHistoryLabel = view.FindViewById<TextView>(Resource.Id.searchHistoryText);
            _historyHeader = view.FindViewById<View>(Resource.Id.llHistoryHeader);
            _clearHistory = view.FindViewById<ImageView>(Resource.Id.clearHistory);
            _searchIcon = view.FindViewById<ImageView>(Resource.Id.searchIcon);
            _selectedCountry = view.FindViewById<TextView>(Resource.Id.tvSelectedCountry);

            _jobsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewJobs);
            // Each list gets its own LinearLayoutManager, because one layout manager cannot be
            // attached to two RecyclerViews.
            _jobsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _searchedTermsRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewLastResearch);
            _searchedTermsRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _countriesRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.rv_search_country);
            _countriesRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            SetTranslationLabel();

            return view;
        }

        /// <summary>
        /// Fills the country label, cancel link and filter hint from the shared translation table,
        /// or with English defaults when the table is not loaded. The history label is English in
        /// both branches.
        /// </summary>
        void SetTranslationLabel()
        {
            if (ValvoZo.Shared.Model.Translation.Instance.Translations != null)
            {
                _selectedCountry.Text = ValvoZo.Shared.Model.Translation.Instance.Translations["MOBILE_EXTERNAL_COUNTRY"];
                _tvCancelResearch.Text = ValvoZo.Shared.Model.Translation.Instance.Translations["CANCEL"];
                _etJobsFilter.Hint = ValvoZo.Shared.Model.Translation.Instance.Translations["MOBILE_EXTERNAL_SEARCH_PLACEHOLDER"];
                _searchHistoryLabel.Text = "Search history";
            }
            else
            {
                _selectedCountry.Text = "Country";
                _tvCancelResearch.Text = "Cancel";
                _etJobsFilter.Hint = "Search here for your next job";
                _searchHistoryLabel.Text = "Search history";
            }
        }

        /// <summary>
        /// Every handler attached here is detached in UnsubscribeFromViewEvents, so add and remove
        /// them in pairs.
        /// </summary>
        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _searchIcon.Click += SearchIconClick;
            _etJobsFilter.FocusChange += JobFilterClick;
            _etJobsFilter.EditorAction += BeginResearch;
            _tvCancelResearch.Click += OnCancelClick;
            _clearHistory.Click += ClearHistory;
            _selectedCountry.Click += ShowCountries;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _searchIcon.Click -= SearchIconClick;
            _etJobsFilter.FocusChange -= JobFilterClick;
            _tvCancelResearch.Click -= OnCancelClick;
            _etJobsFilter.EditorAction -= BeginResearch;
            _clearHistory.Click -= ClearHistory;
            _selectedCountry.Click -= ShowCountries;
        }

        /// <summary>
        /// pos indexes ViewModel.Countries, so the adapter must be built from that same collection,
        /// as OnViewModelPropertyChanged does. After the selection it returns to the results panel
        /// and closes the keyboard.
        /// </summary>
        private void OnCountryClick(int pos)
        {
            ViewModel.SelectCountry(ViewModel.Countries[pos]);
            _countriesRecyclerView.Visibility = ViewStates.Gone;
            _jobsRecyclerView.Visibility = ViewStates.Visible;
            _searchedTermsRecyclerView.Visibility = ViewStates.Gone;
            _historyHeader.Visibility = ViewStates.Gone;
            _tvCancelResearch.Visibility = ViewStates.Gone;
            _currentView.RequestFocus();
            HideKeyboard();
        }

        /// <summary>
        /// Switches to the country panel by hiding the results, result text, history and cancel
        /// link. It then moves focus off the filter field.
        /// </summary>
        void ShowCountries(object sender, EventArgs e)
        {
            _countriesRecyclerView.Visibility = ViewStates.Visible;
            _jobsRecyclerView.Visibility = ViewStates.Gone;
            _resultText.Visibility = ViewStates.Gone;
            _searchedTermsRecyclerView.Visibility = ViewStates.Gone;
            _historyHeader.Visibility = ViewStates.Gone;
            _tvCancelResearch.Visibility = ViewStates.Gone;
            _currentView.RequestFocus();
            HideKeyboard();
        }

        private void HideKeyboard()
        {
            var inputManager = Activity.GetSystemService(Android.Content.Context.InputMethodService) as Android.Views.InputMethods.InputMethodManager;
            inputManager.HideSoftInputFromWindow(_etJobsFilter.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
        }

        /// <summary>
        /// Forced keeps the keyboard open until it is explicitly hidden, which is why every path
        /// that leaves the history panel calls HideKeyboard.
        /// </summary>
        private void ShowKeyboard()
        {
            if (((InputMethodManager)Activity.GetSystemService(Context.InputMethodService)) != null)
                ((InputMethodManager)Activity.GetSystemService(Context.InputMethodService)).ToggleSoftInput(ShowFlags.Forced, HideSoftInputFlags.ImplicitOnly);
        }

        /// <summary>
        /// Only a focus gain acts: it requests history, shows the history panel and cancel link,
        /// clears any previous term and opens the keyboard. Losing focus does nothing.
        /// </summary>
        private void JobFilterClick(object sender, View.FocusChangeEventArgs e)
        {
            if (e.HasFocus)
            {
                ViewModel.GetHistory();
                _countriesRecyclerView.Visibility = ViewStates.Gone;
                _jobsRecyclerView.Visibility = ViewStates.Gone;
                _resultText.Visibility = ViewStates.Gone;
                _searchedTermsRecyclerView.Visibility = ViewStates.Visible;
                _historyHeader.Visibility = ViewStates.Visible;
                _tvCancelResearch.Visibility = ViewStates.Visible;
                _etJobsFilter.Text = "";
                ShowKeyboard();
            }
        }

        /// <summary>
        /// ClickJob is called before JobDetailActivity starts, with pos indexing ViewModel.Jobs at
        /// click time.
        /// </summary>
        private void OnJobClick(int pos)
        {
            ViewModel.ClickJob(ViewModel.Jobs[pos]);
            Activity.StartActivity(typeof(JobDetailActivity));
        }

        private void ClearHistory(object sender, EventArgs e)
        {
            ViewModel.ClearHistory();
        }

        /// <summary>
        /// Returns from the history panel to the results list and closes the keyboard. It leaves
        /// the filter text alone, so callers set it themselves.
        /// </summary>
        private void HideHistory()
        {
            _historyHeader.Visibility = ViewStates.Gone;
            HideKeyboard();
            _tvCancelResearch.Visibility = ViewStates.Gone;
            _currentView.RequestFocus();
            _jobsRecyclerView.Visibility = ViewStates.Visible;
            _searchedTermsRecyclerView.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The field is cleared before HideHistory so that no stale term stays visible once the
        /// results list returns.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            _etJobsFilter.Text = "";
            HideHistory();
            ViewModel.Cancel();
        }

        /// <summary>
        /// Only moves focus; the history panel and keyboard then open through JobFilterClick.
        /// </summary>
        void SearchIconClick(object sender, EventArgs e)
        {
            _etJobsFilter.RequestFocus();
        }

        /// <summary>
        /// Searches only for the keyboard's Search action and only when the trimmed text is not
        /// empty. "  nurse " searches for "nurse", while "   " does nothing and leaves the history
        /// panel open.
        /// </summary>
        private void BeginResearch(object sender, TextView.EditorActionEventArgs e)
        {
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Search)
            {
                if (_etJobsFilter.Text.Trim() != "")
                {
                    _currentView.RequestFocus();
                    HideKeyboard();
                    _tvCancelResearch.Visibility = ViewStates.Gone;
                    _searchedTermsRecyclerView.Visibility = ViewStates.Gone;
                    _historyHeader.Visibility = ViewStates.Gone;
                    _jobsRecyclerView.Visibility = ViewStates.Visible;
                    ViewModel.Search(_etJobsFilter.Text.Trim());
                }
            }
        }
        /// <summary>
        /// Each change to Jobs, Countries or History builds a new adapter over the current
        /// collection and hooks its click event. The positions passed to the click handlers
        /// therefore index the collection that adapter was built from.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            if (propertyName == nameof(ViewModel.Jobs))
            {
                var jobAdapter = new ExternalJobAdapter(ViewModel.Jobs);
                jobAdapter.JobClicked += OnJobClick;
                _jobsRecyclerView.SetAdapter(jobAdapter);
            }
            else if (propertyName == nameof(ViewModel.Countries))
            {
                var countryAdapter = new CountryAdapter(ViewModel.Countries, ViewModel.CountrySelected);
                countryAdapter.CountryClicked += OnCountryClick;
                _countriesRecyclerView.SetAdapter(countryAdapter);
            }
            else if (propertyName == nameof(ViewModel.CountrySelected))
            {
                // An empty selection falls back to the translated placeholder. This path makes
                // the same null check on Translations as SetTranslationLabel.
                _selectedCountry.Text = !string.IsNullOrEmpty(ViewModel.CountrySelected) ? ViewModel.CountrySelected : (ValvoZo.Shared.Model.Translation.Instance.Translations != null ? ValvoZo.Shared.Model.Translation.Instance.Translations["MOBILE_EXTERNAL_COUNTRY"] : "Country");
            }
            else if (propertyName == nameof(ViewModel.History))
            {
                // A null History keeps the previous adapter in place instead of clearing the list.
                if (ViewModel.History != null)
                {
                    var searchedTermsAdapter = new SearchedTermsAdapter(ViewModel.History);
                    searchedTermsAdapter.TermClickedAdapter += OnHistoryClick;
                    _searchedTermsRecyclerView.SetAdapter(searchedTermsAdapter);
                }
            }
        }

        /// <summary>
        /// The view model is told first, then the history panel closes and the chosen term is
        /// written back into the field.
        /// </summary>
        private void OnHistoryClick(string content)
        {
            ViewModel.SelectHistory(content);
            HideHistory();
            _etJobsFilter.Text = content;
        }
    }
}
