/*
 * Works out the current user's roles toward the assessment that the session marked as clicked and
 * exposes them as bindable flags. StartAsync takes that assessment, picks the user id for the
 * active account view, and then sets the receiver, sender and requester flags by comparing ids.
 * Cleanup clears the flags.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Shared.ViewModel.Assignments
{
    public class AssessmentDetailViewModel : BaseViewModel
    {
        private ISession _session;

        public AssessmentAssignment Assessment;

        private bool isSender;
        /// <summary>
        /// These setters raise PropertyChanged only when the value actually changes.
        /// </summary>
        public bool IsSender
        {
            get { return isSender; }
            set
            {
                if(isSender == value)
                    return;
                isSender = value;
                    RaisePropertyChanged(nameof(IsSender));
            }
        }

        private bool isRequester;
        public bool IsRequester
        {
            get { return isRequester; }
            set
            {
                if (isRequester == value)
                    return;
                isRequester = value;
                RaisePropertyChanged(nameof(IsRequester));
            }
        }

        private bool isReceiver;
        public bool IsReceiver
        {
            get { return isReceiver; }
            set
            {
                if(isReceiver == value)
                    return;
                isReceiver = value;
                RaisePropertyChanged(nameof(IsReceiver));
            }
        }

        public User CurrentUser => _session.CurrentUser;
        public AccountViewTypeEnum AccountView => _session.AccountView;

        public AssessmentDetailViewModel(ISession iSession)
        {
            _session = iSession;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            // Initialise contains no await, so it finishes synchronously and Assessment is set
            // before it is read below.
            Initialise();

            decimal currentUserId;
            // In the DirectTeam view, roles are judged for the direct-team user instead of the
            // signed-in user.
            if (_session.AccountView == AccountViewTypeEnum.DirectTeam)
                currentUserId = _session.CurrentUserDirectTeam.Id;
            else
                currentUserId = _session.CurrentUser.Id;

            // Flags are only ever set to true here, so Cleanup is what stops roles from a previous
            // assessment carrying over.
            if (Equals(Assessment.Receiver.Id, currentUserId))
                IsReceiver = true;

            if (Assessment.Emitter != null && Equals(Assessment.Emitter.Id, currentUserId))
                IsSender = true;

            // A creator who is also the receiver is not a requester, so IsReceiver has to be
            // decided first.
            if (Assessment.Creator != null && Equals(Assessment.Creator.Id, currentUserId) && !IsReceiver)
                IsRequester = true;
        }

        private async void Initialise()
        {
            Assessment = _session.AssessmentClicked;
        }

        public override void Cleanup()
        {
            base.Cleanup();

            IsSender = false;
            IsRequester = false;
            IsReceiver = false;
        }
    }
}
