/*
 * Loads the external job list when the screen starts, keeps it as the unfiltered source and
 * rebuilds the bound Jobs collection from it whenever the search term or country changes.
 * UpdateList is the one place that combines both filters, so each entry point first sets
 * SearchTerm or CountrySelected and then calls it. Each search is also recorded in a persistent
 * cache of at most ten terms, which GetHistory reads back newest first. Clicking a job stores it
 * on the shared session.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.Utils.Cache;

namespace ValvoZo.Shared.ViewModel.External
{
    public class ExternalJobsViewModel : BaseViewModel
    {
        private readonly IExternalService _externalService;
        private readonly ISession _session;

        /// <summary>
        /// Replaced as a whole on each successful load and never filtered in place; every filter
        /// reads from this list.
        /// </summary>
        private List<ExternalJob> _allJobs = new List<ExternalJob>();

        private CustomObservableCollection<ExternalJob> _jobs;
        private List<string> _history;
        private List<string> _countries;
        private string _countrySelected;
        private string _searchTerm;

        public CustomObservableCollection<ExternalJob> Jobs
        {
            get => _jobs;
            set
            {
                if (Equals(_jobs, value)) return;
                _jobs = value;
                RaisePropertyChanged();
            }
        }

        public List<string> History
        {
            get => _history;
            set
            {
                if (Equals(_history, value)) return;
                _history = value;
                RaisePropertyChanged();
            }
        }

        public List<string> Countries
        {
            get => _countries;
            set
            {
                if (Equals(_countries, value)) return;
                _countries = value;
                RaisePropertyChanged();
            }
        }

        public string CountrySelected
        {
            get => _countrySelected;
            set
            {
                // Ordinal comparison, so setting the same text again raises no change
                // notification.
                if (string.Equals(_countrySelected, value, System.StringComparison.Ordinal)) return;
                _countrySelected = value;
                RaisePropertyChanged();
            }
        }

        public string SearchTerm
        {
            get => _searchTerm;
            set
            {
                if (string.Equals(_searchTerm, value, System.StringComparison.Ordinal)) return;
                _searchTerm = value;
                RaisePropertyChanged();
            }
        }

        public ExternalJobsViewModel(ISession session, IExternalService externalService)
        {
            _externalService = externalService;
            _session = session;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            var jobList = await _externalService.ListJob();
            ManageApiResponses(jobList, new CallbackManager<ExternalJobList> { OnSuccess = OnSuccessGetJobList });
        }

        private void OnSuccessGetJobList(ExternalJobList jobsList)
        {
            _allJobs = jobsList.Result;
            // A reload (the screen starting again) keeps the term and country still selected.
            UpdateList();
            // Built from the loaded jobs with duplicates removed; "All" is put at the front only
            // when at least one country exists, and UpdateList treats it like no selection.
            Countries = _allJobs.Select(j => j.Country).Distinct().ToList();
            if (Countries?.Count > 0)
                Countries.Insert(0, "All");
        }

        public void Cancel()
        {
            SearchTerm = string.Empty;
            CountrySelected = string.Empty;
            // Shows every loaded job directly instead of going through UpdateList, which would
            // give the same result once both filters are empty.
            Jobs = new CustomObservableCollection<ExternalJob>(_allJobs);
        }

        public void Search(string content)
        {
            HandleCache(content);
            SearchTerm = content;
            UpdateList();
        }

        private void UpdateList()
        {
            IEnumerable<ExternalJob> jobs;

            // Picks one of four cases; for example, CountrySelected "All" with SearchTerm "dev"
            // filters by title only.
            if (string.IsNullOrEmpty(CountrySelected) || CountrySelected == "All")
            {
                if (string.IsNullOrEmpty(SearchTerm))
                    jobs = _allJobs;
                else
                    jobs = GetJobsFilterBySearchTerm();
            }
            else
            {
                if (string.IsNullOrEmpty(SearchTerm))
                    jobs = GetJobsFilterByCountry();
                else
                    jobs = GetJobsFilterByCountryAndSearchTerm();
            }
                
            // Jobs is replaced with a new collection rather than edited.
            Jobs = new CustomObservableCollection<ExternalJob>(jobs);
        }

        private IEnumerable<ExternalJob> GetJobsFilterByCountry()
        {
            return _allJobs.Where(j => j.Country == CountrySelected);
        }

        private IEnumerable<ExternalJob> GetJobsFilterBySearchTerm()
        {
            // Both sides are lowercased and trimmed, so a term "  Dev " matches the title "Senior
            // developer".
            return _allJobs.Where(j => j.Title.ToLower().Trim().Contains(SearchTerm.ToLower().Trim()));
        }

        private IEnumerable<ExternalJob> GetJobsFilterByCountryAndSearchTerm()
        {
            return _allJobs.Where(j => j.Title.ToLower().Trim().Contains(SearchTerm.ToLower().Trim()) && j.Country == CountrySelected);
        }

        public async void GetHistory()
        {
            // A missing cache entry gives an empty list; Reverse works in place and puts the
            // newest term first, since HandleCache appends at the end.
            History = await CacheHelper.Persistent.Select<List<string>>(CacheKeys.JOB_HISTORY) ?? new List<string>();
            History.Reverse();
        }

        private void HandleCache(string content)
        {
            // Waits synchronously for the asynchronous cache read so the history is updated before
            // the search runs.
            var cacheHistory = Task.Run(async () => await CacheHelper.Persistent.Select<List<string>>(CacheKeys.JOB_HISTORY)).Result ?? new List<string>();
            // An existing copy is removed so the term moves to the end: [a, b, c] searched with
            // "a" becomes [b, c, a].
            if (cacheHistory.Contains(content))
                cacheHistory.Remove(content);
            if (cacheHistory.Contains(""))
                cacheHistory.Remove("");
            cacheHistory.Add(content);
            // Each call adds one term, so removing the oldest at index 0 keeps a list of ten at
            // ten.
            if (cacheHistory.Count > 10)
                cacheHistory.RemoveAt(0);
            // Deletes the old entry, then inserts the new list under the same key.
            CacheHelper.Persistent.Delete<List<string>>(CacheKeys.JOB_HISTORY);
            CacheHelper.Persistent.Insert(CacheKeys.JOB_HISTORY, cacheHistory);
        }

        public void ClearHistory()
        {
            CacheHelper.Persistent.Delete<List<string>>(CacheKeys.JOB_HISTORY);
            History = new List<string>();
        }

        public void SelectCountry(string country)
        {
            CountrySelected = country;
            UpdateList();
        }

        /// <summary>
        /// Unlike Search, this leaves the history order unchanged.
        /// </summary>
        public void SelectHistory(string content)
        {
            SearchTerm = content;
            UpdateList();
        }

        public override void Cleanup()
        {
            base.Cleanup();
            // Clears the filters and the shown history but keeps the loaded jobs and the current
            // Jobs collection.
            SearchTerm = string.Empty;
            CountrySelected = string.Empty;
            History = new List<string>();
        }

        public void ClickJob(ExternalJob externalJob)
        {
            // Only the session is updated; the lists here stay as they are.
            _session.ExternalJob = externalJob;
        }
    }
}
