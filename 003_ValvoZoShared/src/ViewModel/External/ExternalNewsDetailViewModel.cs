/*
 * Shows the external news item held in the shared session without keeping its own copy, and
 * empties that session slot on cleanup.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel.External
{
    public class ExternalNewsDetailViewModel : BaseViewModel
    {
        private readonly ISession _session;
        public ExternalNews News { get { return _session.ExternalNews; } }

        public ExternalNewsDetailViewModel(ISession iSession)
        {
            _session = iSession;
        }

        public override void Cleanup()
        {
            base.Cleanup();
            // Clearing after base cleanup means News returns null from here on, until another item
            // is stored in the session.
            _session.ExternalNews = null;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {

        }
    }
}
