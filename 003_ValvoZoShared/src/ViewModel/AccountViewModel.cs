/*
 * Exposes the session's current user and account view, and lets the view switch the active account
 * view by writing it back to the session. Both getters read the session on every access, so they
 * hold no copy of their own.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.ViewModel
{
    public class AccountViewModel : BaseViewModel
    {
        private readonly ISession _session;

        public User CurrentUser
        {
            get { return _session.CurrentUser; }
        }

        public AccountViewTypeEnum AccountViewType
        {
            get { return _session.AccountView; }
        }

        public AccountViewModel(ISession session)
        {
            _session = session;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {

        }

        public void UpdateCurrentView(AccountViewTypeEnum accountViewTypeEnum)
        {
            _session.AccountView = accountViewTypeEnum;
        }
    }
}
