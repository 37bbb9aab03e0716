/*
 * Shows the full FAQ search result list. On start it calls the service Search, which takes no
 * term, and keeps its Result list. The displayed term is read from the shared session. A clicked
 * question id is written back into that session.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Faq;
using ValvoZo.Shared.Service.Faq;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Shared.ViewModel.Faq
{
    public class FaqResultsViewModel : BaseViewModel
    {
        private readonly IFaqService _faqService;
        private readonly ISession _session;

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

        /// <summary>
        /// Read from the session on each access, so it shows the session's current term rather than
        /// a copy.
        /// </summary>
        public string Terms => _session.FaqSearchTerm;

        private List<Entities.Model.Faq.Faq> faqs = new List<Entities.Model.Faq.Faq>();

        public FaqResultsViewModel(IFaqService faqService, ISession session)
        {
            _faqService = faqService;
            _session = session;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            Faqs = (await _faqService.Search()).Result;
        }

        /// <summary>
        /// Only records the id in the session; nothing here navigates or loads the question.
        /// </summary>
        public void QuestionClicked(int idQuestion)
        {
            _session.FaqIdQuestion = idQuestion;
        }
    }
}
