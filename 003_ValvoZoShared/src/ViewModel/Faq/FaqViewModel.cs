/*
 * Drives the FAQ search box. Search checks the term, stores it trimmed in the shared session,
 * calls the service through CallApi and keeps at most three results as a preview. IsSearching and
 * LoadSuccess bracket each search for the UI. On start, any term already in the session is
 * searched again, so earlier results reappear.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Faq;
using ValvoZo.Shared.Service.Faq;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Shared.ViewModel.Faq
{
    public class FaqViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IFaqService _faqService;

        private bool isSearching;

        public List<Entities.Model.Faq.Faq> Faqs
        {
            get => faqs;
            private set
            {
                if (Equals(faqs, value))
                {
                    return;
                }
                faqs = value;
                RaisePropertyChanged(nameof(Faqs));
            }
        }
        public bool IsSearching
        {
            get => isSearching;
            private set
            {
                if (isSearching == value)
                    return;

                isSearching = value;
                RaisePropertyChanged(nameof(IsSearching));
            }
        }

        private List<Entities.Model.Faq.Faq> faqs = new List<Entities.Model.Faq.Faq>();

        public FaqViewModel(ISession session, IFaqService faqService)
        {
            _session = session;
            _faqService = faqService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            // Skipped when the session holds no term, which leaves the initial empty list.
            if (!string.IsNullOrEmpty(_session.FaqSearchTerm))
            {
                await Search(_session.FaqSearchTerm);
            }
        }

        private void SearchOnSuccess(FaqList obj)
        {
            // Only the first three results are kept: ten matches yield three entries. The new list
            // replaces the old one, so the change is announced.
            Faqs = obj.Result.Take(3).ToList();
            IsSearching = false;
        }

        public async Task Search(string term)
        {
            //Reset state
            LoadSuccess = false;

            // The length check runs on the untrimmed term, so " a" passes with length 2 and is
            // stored as "a". UpdateTerm runs before the API call, and the service Search takes no
            // argument.
            if (!string.IsNullOrEmpty(term) && term.Length >= 2)
            {
                IsSearching = true;
                UpdateTerm(term);
                await CallApi(new Utils.CallbackManager.CallbackManager<FaqList>
                {
                    ApiCall = async () => await _faqService.Search(),
                    BeforeApiCall = () => { },
                    OnSuccess = SearchOnSuccess,
                    AfterApiCall = () => { },
                    OnError = (obj) =>
                    {
                        Faqs.Clear();
                    }
                });
            }
            else
            {
                Faqs.Clear();
            }

            // Reached after success, error and too-short terms alike, so the busy flag is cleared
            // and LoadSuccess is set true whatever the outcome.
            IsSearching = false;
            LoadSuccess = true;
        }

        public void QuestionClicked(int idQuestion)
        {
            _session.FaqIdQuestion = idQuestion;
        }

        public void UpdateTerm(string term)
        {
            // Trims surrounding whitespace before storing, so " valve " is saved as "valve".
            _session.FaqSearchTerm = term.Trim();
        }
    }
}
