using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Content;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Request.Feedback;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel.Feedbacks
{
    /// <summary>
    /// Shows the feedback whose id is in the session's FeedbackIdClicked and works out whether the
    /// viewer sent, requested or received it.
    /// </summary>
    public class FeedbacksDetailViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IFeedbackService _feedbackService;
        private readonly IContentService _contentService;

        private bool _acceptSuccess;
        private bool _declineSuccess;
        private bool _isSender;
        private bool _isRequester;
        private bool _isReceiver;
        private bool _deleteObjectiveSuccess;

        public bool AcceptSuccess
        {
            get => _acceptSuccess;
            set
            {
                if (_acceptSuccess == value) return;
                _acceptSuccess = value;
                RaisePropertyChanged();
            }
        }

        public bool DeclineSuccess
        {
            get => _declineSuccess;
            set
            {
                if (_declineSuccess == value) return;
                _declineSuccess = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSender
        {
            get => _isSender;
            set
            {
                if (_isSender == value) return;
                _isSender = value;
                RaisePropertyChanged();
            }
        }

        public bool IsRequester
        {
            get => _isRequester;
            set
            {
                if (_isRequester == value) return;
                _isRequester = value;
                RaisePropertyChanged();
            }
        }

        public bool IsReceiver
        {
            get => _isReceiver;
            set
            {
                if (_isReceiver == value) return;
                _isReceiver = value;
                RaisePropertyChanged();
            }
        }

        public bool DeleteObjectiveSuccess
        {
            get => _deleteObjectiveSuccess;
            set
            {
                if (_deleteObjectiveSuccess == value) return;
                _deleteObjectiveSuccess = value;
                RaisePropertyChanged();
            }
        }

        private Feedback _feedback;
        public Feedback Feedback
        {
            get => _feedback;
            set
            {
                if (Equals(_feedback, value)) return;
                _feedback = value;
                RaisePropertyChanged();
            }
        }

        public ValvoZo.Shared.Entities.Model.User.User CurrentUser => _session.CurrentUser;

        public AccountViewTypeEnum AccountView => _session.AccountView;

        public FeedbacksDetailViewModel(ISession session, IFeedbackService feedbackService, IContentService contentService)
        {
            _session = session;
            _feedbackService = feedbackService;
            _contentService = contentService;
        }

        /// <summary>
        /// The role flags are only ever set to true here, so Cleanup must clear them or flags from
        /// an earlier feedback would stay set.
        /// </summary>
        protected override async Task StartAsync(CancellationToken ct)
        {
            // The role checks below read Feedback, so the load must finish first.
            await Initialize();
            // In the DirectTeam account view, roles are judged against the selected direct-team
            // member rather than the signed-in user.
            var userId = _session.AccountView == AccountViewTypeEnum.DirectTeam ? _session.CurrentUserDirectTeam.Id : _session.CurrentUser.Id;
            if (Feedback.Receiver.Id == userId) IsReceiver = true;
            if (Feedback.Sender != null && Feedback.Sender.Id == userId) IsSender = true;
            // This reads IsReceiver, so it must stay after the receiver check. A requester who is
            // also the receiver is treated only as the receiver.
            if (Feedback.RequestedBy != null && Feedback.RequestedBy.Id == userId && !IsReceiver) IsRequester = true;
        }

        private async Task Initialize()
        {
            var feedbackRequest = await _feedbackService.Get(_session.FeedbackIdClicked);
            ManageApiResponses(feedbackRequest, new CallbackManager<Feedback>
            {
                OnSuccess = response => { Feedback = response; }
            });
        }

        public override void Cleanup()
        {
            base.Cleanup();
            IsSender = false;
            IsRequester = false;
            IsReceiver = false;
        }

        /// <summary>
        /// Only records the link source and target in the session; nothing is sent from here.
        /// </summary>
        public void LinkContent(ContentLinkToEnum to)
        {
            _session.ContentLinkId = Feedback.Id;
            _session.ContentLinkEnum = ContentLinkEnum.Feedbacks;
            _session.ContentLinkToEnum = to;
        }

        /// <summary>
        /// pos is an index into Feedback.Objectives and must be within its bounds.
        /// </summary>
        public async Task DeleteObjective(int pos)
        {
            // Resetting to false first means every later success is a real change that raises a
            // notification, even after an earlier success.
            DeleteObjectiveSuccess = false;
            await CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Model>
            {
                BeforeApiCall = () => { },
                ApiCall = async () => await _contentService.Delete(ContentTypeEnum.feedback, Feedback.Id, "FEED_REL_OBJ_TYPE_OBJFEED", Feedback.Objectives[pos].Id),
                OnSuccess = async obj =>
                {
                    OnSuccessBase(obj);
                    // The feedback is reloaded before the flag turns true, so anything reacting to
                    // the flag sees the updated objective list.
                    await Initialize();
                    DeleteObjectiveSuccess = true;
                },
                AfterApiCall = () => { },
                OnError = OnErrorBase
            });
        }

        public async Task Accept(string content)
        {
            // Reset first so a repeated success still raises a change from false to true.
            AcceptSuccess = false;
            var feedbackRequest = new ReplyToFeedbackRequest
            {
                FeedbackId = Feedback.Id,
                Content = content
            };
            await CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Model>
            {
                ApiCall = async () => await _feedbackService.Accept(feedbackRequest),
                OnSuccess = AcceptOnSuccess,
                OnError = OnErrorBase
            });
        }

        public async Task Decline(string content)
        {
            // Reset first so a repeated success still raises a change from false to true.
            DeclineSuccess = false;
            var feedbackRequest = new ReplyToFeedbackRequest
            {
                FeedbackId = Feedback.Id,
                Content = content
            };
            await CallApi(new CallbackManager<ValvoZo.Shared.Entities.Model.Model>
            {
                ApiCall = async () => await _feedbackService.Decline(feedbackRequest),
                OnSuccess = DeclineOnSuccess,
                OnError = OnErrorBase
            });
        }

        private void AcceptOnSuccess(ValvoZo.Shared.Entities.Model.Model model)
        {
            OnSuccessBase(model);
            AcceptSuccess = true;
        }

        private void DeclineOnSuccess(ValvoZo.Shared.Entities.Model.Model model)
        {
            OnSuccessBase(model);
            DeclineSuccess = true;
        }
    }
}
