/*
 * Shows the external job held in the shared session without keeping its own copy, and empties that
 * session slot on cleanup.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel.External
{
    public class ExternalJobDetailViewModel : BaseViewModel
    {
        private readonly ISession _session;
        /// <summary>
        /// Reads the session on each access, so it reflects whatever job was last stored there, or
        /// null after cleanup.
        /// </summary>
        public ExternalJob Job { get { return _session.ExternalJob; } }

        public ExternalJobDetailViewModel(ISession iSession)
        {
            _session = iSession;
        }

        public override void Cleanup()
        {
            base.Cleanup();
            _session.ExternalJob = null;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {

        }
    }
}
