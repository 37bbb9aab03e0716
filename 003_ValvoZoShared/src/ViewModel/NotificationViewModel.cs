using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Entities.Model.Notification;
using ValvoZo.Shared.Model.Enum.Notification;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Analytics;
// ReSharper disable TooManyDependencies

namespace ValvoZo.Shared.ViewModel
{
    using Model = ValvoZo.Shared.Entities.Model.Model;

	public class NotificationViewModel : BaseViewModel
	{
	    private readonly ISession _session;
        private readonly INotificationService _notificationService;
        private readonly IAnalyticsService _analyticsService;

	    private AccountViewTypeEnum _typeOfFilterSelected;
	    public AccountViewTypeEnum TypeOfFilterSelected
	    {
	        get => _typeOfFilterSelected;
	        set
	        {
	            if (_typeOfFilterSelected == value)
	                return;

	            _typeOfFilterSelected = value;
	            RaisePropertyChanged(nameof(TypeOfFilterSelected));
	        }
	    }

        private List<Notification> _notifications;
        public List<Notification> Notifications
        {
            get => _notifications;
            set
            {
                if (Equals(_notifications, value))
                    return;
                _notifications = value;
                RaisePropertyChanged(nameof(Notifications));
            }
        }
        private List<Notification> _allNotifications;

        public UserTypeEnum CurrentUserRole => _session.CurrentUser.AppRole;

	    private bool _noNotifications;
        public bool NoNotifications
	    {
            get => _noNotifications;
	        set
	        {
	            if (_noNotifications == value)
	                return;

	            _noNotifications = value;
                RaisePropertyChanged(nameof(NoNotifications));
	        }
	    }

        private int _nbUnReadNotifications;
        public int NbUnReadNotifications
        {
            get => _nbUnReadNotifications;
            set
            {
                if (_nbUnReadNotifications == value)
                    return;

                _nbUnReadNotifications = value;
                RaisePropertyChanged(nameof(NbUnReadNotifications));
            }
        }

        private int _nbMeUnReadNotifications;
        public int NbMeUnReadNotifications
        {
            get => _nbMeUnReadNotifications;
            set
            {
                if (_nbMeUnReadNotifications == value)
                    return;

                _nbMeUnReadNotifications = value;
                RaisePropertyChanged(nameof(NbMeUnReadNotifications));
            }
        }

        private int _nbDirectTeamUnReadNotifications;
        public int NbDirectTeamUnReadNotifications
        {
            get => _nbDirectTeamUnReadNotifications;
            set
            {
                if (_nbDirectTeamUnReadNotifications == value)
                    return;

                _nbDirectTeamUnReadNotifications = value;
                RaisePropertyChanged(nameof(NbDirectTeamUnReadNotifications));
            }
        }

        private int _nbAssignmentTeamUnReadNotifications;
        public int NbAssignmentTeamUnReadNotifications
        {
            get => _nbAssignmentTeamUnReadNotifications;
            set
            {
                if (_nbAssignmentTeamUnReadNotifications == value)
                    return;

                _nbAssignmentTeamUnReadNotifications = value;
                RaisePropertyChanged(nameof(NbAssignmentTeamUnReadNotifications));
            }
        }

        public NotificationViewModel(ISession session, INotificationService iNotificationService, IAnalyticsService analyticsService)
        {
            _session = session;
            _notificationService = iNotificationService;
            _analyticsService = analyticsService;
        }

	    override protected async Task StartAsync(CancellationToken ct)
        {
            var listNotifications = await _notificationService.List();
            ManageApiResponses(listNotifications, new CallbackManager<NotificationList>
            {
                OnSuccess = OnSuccessGetNotifications
            });
            TypeOfFilterSelected = AccountViewTypeEnum.None;
        }

        private void OnSuccessGetNotifications(NotificationList notifications)
        {
            _allNotifications = new List<Notification>(notifications.Result);
            Notifications = new List<Notification>(notifications.Result);
            CountUnReadNotif();
            // The list just loaded is the user's own, so its unread count is the one the badge shows.
            _session.CurrentUser.NbNotifications = NbUnReadNotifications;
            NoNotifications = Notifications.Count == 0;
            IsLoading = false;
            LoadSuccess = true;
        }

	    public void CountUnReadNotif()
	    {
	        List<Notification> notifsNotRead = Notifications.Where(n => n.Status == NotificationStatus.UnRead).ToList();

	        NbUnReadNotifications = notifsNotRead.Count();
	        NbMeUnReadNotifications = notifsNotRead.Count(n => n.Destination == GetStringFromEnum(AccountViewTypeEnum.MyAccount));
            NbDirectTeamUnReadNotifications = notifsNotRead.Count(n => n.Destination == GetStringFromEnum(AccountViewTypeEnum.DirectTeam));
            NbAssignmentTeamUnReadNotifications = notifsNotRead.Count(n => n.Destination == GetStringFromEnum(AccountViewTypeEnum.AssignmentTeam));
	    }

        public void FilterByAll()
        {
            TypeOfFilterSelected = AccountViewTypeEnum.None;
            Notifications = new List<Notification>(_allNotifications);
        }

        public void FilterBy(AccountViewTypeEnum typeEnum)
        {
            if (TypeOfFilterSelected == typeEnum)
            {
                FilterByAll();
                return;
            }

            TypeOfFilterSelected = typeEnum;
            Notifications = new List<Notification>(_allNotifications.Where(
                notif => notif.Destination.Equals(GetStringFromEnum(typeEnum))
            ));
        }

	    private string GetStringFromEnum(AccountViewTypeEnum typeEnum)
	    {
	        string filter = "";
	        switch (typeEnum)
	        {
	            case AccountViewTypeEnum.MyAccount:
	                filter = "TEAM_MEMBER";
	                break;
	            case AccountViewTypeEnum.AssignmentTeam:
	                filter = "ASSIGNMENT_TEAM";
	                break;
	            case AccountViewTypeEnum.DirectTeam:
	                filter = "DIRECT_TEAM";
	                break;
	        }
            return filter;
	    }

        public void ClickFeedback(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;
            if (accountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
            {
                _session.CurrentUserDirectTeam = notif.Author;
            }
            _session.FeedbackIdClicked = notif.IdObject.Value;
        }

        public void ClickAssignmentDetail(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;

            switch (accountViewTypeEnum)
            {
                case AccountViewTypeEnum.MyAccount:
                    _session.AssignmentId = notif.IdObject.Value;
                    break;
                case AccountViewTypeEnum.DirectTeam:
                    _session.AssignmentIdForUser = notif.IdObject.Value;
                    break;
                case AccountViewTypeEnum.AssignmentTeam:
                    _session.AssignmentIdForUser = notif.IdObject.Value;
                    break;
            }
        }

        public void ClickTargetRoleDetail(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;
            _session.TargetRoleId = (int)notif.IdObject.Value;
        }

        public void ClickAssignment(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;
            if (accountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
            {
                _session.DirectTeamUserId = notif.Author.Id;
            }
        }

        public void ClickTargetRole(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;
            if (accountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
            {
                _session.CurrentUserDirectTeam = notif.Author;
            }
        }

        public async void ClickDevelopment(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;
            AnalyticsDevelopment analytics;
            if (accountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
            {
                _session.CurrentUserDirectTeam = notif.Author;
                _session.DirectTeamUserId = notif.Author.Id;
                analytics = await _analyticsService.GetAnalyticsDevelopment(notif.Author.Id);
            }
            else
            {
                analytics = await _analyticsService.GetMyAnalyticsDevelopment();
            }
            CalculateDevelopmentPercentage(analytics);
        }

        private void CalculateDevelopmentPercentage(AnalyticsDevelopment analytics)
        {
            _session.DevelopmentPercentage = analytics.CountObjectives == 0 ? 0 : (int)Math.Round((double)(100 * analytics.CountObjectivesDone) / analytics.CountObjectives);
        }

        public void ClickObjective(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;
            _session.IdObjectiveClicked = notif.IdObject.Value;
        }

        public void ClickAssignmentTeam(Notification notif, AccountViewTypeEnum accountViewTypeEnum)
        {
            ReadNotification(notif);
            _session.AccountView = accountViewTypeEnum;
        }

        public void ClickInfoUser(Notification notif)
        {
            ReadNotification(notif);
            _session.AccountView = AccountViewTypeEnum.DirectTeam;
            _session.DirectTeamUserId = notif.Author.Id;
        }

        public void ClickInfoMe(Notification notif)
        {
            ReadNotification(notif);
            _session.AccountView = AccountViewTypeEnum.MyAccount;
        }

        public void ClickNotification(Notification notification)
        {
            ReadNotification(notification);
            _session.AccountView = AccountViewTypeEnum.MyAccount;
            _session.CurrentNotification = notification;
        }
        public async void ReadNotification(Notification notification)
        {
            if (notification.Status == NotificationStatus.UnRead)
            {
                await CallApi(new CallbackManager<Model>
                {
                    ApiCall = async () => await _notificationService.Read(notification.Id),
                    BeforeApiCall = () => { },
                    AfterApiCall = () => { },
                    OnSuccess = obj =>
                        {
                            if (Notifications.Count > 0)
                            {
                                Notifications.SingleOrDefault(n => n.Id == notification.Id).Status =
                                    NotificationStatus.Read;
                                CountUnReadNotif();
                            }
                        }
                });
                _session.CurrentUser.NbNotifications--;
            }
        }

        public override void Cleanup()
		{
			base.Cleanup();
			Notifications?.Clear();
        }

        public async Task MarkAllAsRead()
        {
            IsLoading = true;
            LoadSuccess = false;

            Model result = await _notificationService.MarkAllAsRead(GetStringFromEnum(TypeOfFilterSelected));

            ManageApiResponses(result,
                new CallbackManager<Model>
                {
                    OnSuccess = GetAllNotifs
                });
        }

	    private async void GetAllNotifs(Model model)
	    {
	        NotificationList listNotifications = await _notificationService.List();

	        ManageApiResponses(listNotifications,
	            new CallbackManager<NotificationList>
	            {
	                OnSuccess = OnSuccessGetNotifications
	            });

	        AccountViewTypeEnum filter = TypeOfFilterSelected;
	        TypeOfFilterSelected = AccountViewTypeEnum.None;
	        FilterBy(filter);
	    }

    }
}
