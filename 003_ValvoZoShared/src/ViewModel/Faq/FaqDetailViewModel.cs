/*
 * Loads one FAQ entry from the FAQ service when the view model starts, then reports it as read.
 * The entry is exposed through a property that raises a change notification only when it is
 * replaced.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Service.Faq;

namespace ValvoZo.Shared.ViewModel.Faq
{
    public class FaqDetailViewModel : BaseViewModel
    {
        private readonly IFaqService _faqService;

        public Entities.Model.Faq.Faq Faq
        {
            get => faq;
            private set
            {
                if (Equals(faq, value))
                {
                    return;
                }
                faq = value;
                RaisePropertyChanged(nameof(Faq));
            }
        }

        private Entities.Model.Faq.Faq faq = new Entities.Model.Faq.Faq();

        public FaqDetailViewModel(IFaqService faqService)
        {
            _faqService = faqService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            // Get finishes and assigns the entry before Read is called. The field starts as an
            // empty Faq, so bindings have an object before loading ends.
            Faq = await _faqService.Get();

            //Set question as read
            await _faqService.Read();
        }
    }
}
