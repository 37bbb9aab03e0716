/*
 * Exposes the notification stored in the session for a detail screen. It reads the session on each
 * access and has no loading step of its own.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Entities.Model.Notification;
using GalaSoft.MvvmLight;

namespace ValvoZo.Shared.ViewModel
{
    public class NotificationDetailViewModel : BaseViewModel
    {
        private readonly ISession _session;

        public Notification CurrentNotifications
        {
            get { return _session.CurrentNotification; }
        }

        public NotificationDetailViewModel(ISession session)
        {
            _session = session;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {

        }
    }
}
