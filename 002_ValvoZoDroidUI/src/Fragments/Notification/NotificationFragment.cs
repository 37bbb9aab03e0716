using System;
using Android.OS;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CheeseBind;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Activity.Notification;
using ValvoZo.Droid.UI.Adapter.Notification;
using ValvoZo.Droid.UI.Fragments.MyAccount.Assignment;
using ValvoZo.Droid.UI.Fragments.MyAccount.Development;
using ValvoZo.Droid.UI.Fragments.MyAccount.DirectTeam;
using ValvoZo.Droid.UI.Fragments.MyAccount.Feedback;
using ValvoZo.Droid.UI.Fragments.MyAccount.Objective;
using ValvoZo.Droid.UI.Fragments.MyAccount.TargetRole;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.ViewModel;
using Fragment = Android.Support.V4.App.Fragment;
using NotificationEntity = ValvoZo.Shared.Entities.Model.Notification.Notification;
using PopupMenu = Android.Support.V7.Widget.PopupMenu;

namespace ValvoZo.Droid.UI.Fragments.Notification
{
    /// <summary>
    /// Notification list with a filter by destination (notification_fillter_menu), the unread count
    /// of the filter, and mark all as read. A tap reads the notification through the view model's
    /// Click method of its category and opens what it points to.
    /// </summary>
    public class NotificationFragment : BaseFragment<NotificationViewModel>
    {
        [BindView(Resource.Id.tv_notification_title)]
        TextView _title;

        [BindView(Resource.Id.cl_notification_filter_container)]
        ConstraintLayout _filterContainer;

        [BindView(Resource.Id.tv_notification_filter_text)]
        TextView _filterText;

        [BindView(Resource.Id.cl_notification_filter_number)]
        ConstraintLayout _filterNumberContainer;

        [BindView(Resource.Id.tv_notification_filter_number)]
        TextView _filterNumber;

        [BindView(Resource.Id.tv_notification_read_all)]
        TextView _readAll;

        [BindView(Resource.Id.rv_notification)]
        RecyclerView _notificationRecyclerView;

        [BindView(Resource.Id.cl_no_notification_container)]
        ConstraintLayout _noNotificationContainer;

        [BindView(Resource.Id.tv_no_notifications_title)]
        TextView _noNotificationTitle;

        private PopupMenu _filterMenu;
        private string _allFilterLabel;

        protected override int LayoutId => Resource.Layout.fragment_notification;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            Cheeseknife.Bind(this, view);

            _notificationRecyclerView.SetLayoutManager(new LinearLayoutManager(Activity));

            _filterMenu = new PopupMenu(Context, _filterContainer);
            _filterMenu.MenuInflater.Inflate(Resource.Menu.notification_fillter_menu, _filterMenu.Menu);
            // The layout's label names the "all" filter, which has no translation key.
            _allFilterLabel = _filterText.Text;

            _title.Text = Translation.Instance.Translations["NOTIFICATIONS"];
            _noNotificationTitle.Text = Translation.Instance.Translations["NO_RESULTS"];
            // A plain user only has notifications about themselves, so there is nothing to filter.
            if (ViewModel.CurrentUserRole == UserTypeEnum.ROLE_USER)
                _filterContainer.Visibility = ViewStates.Gone;

            (Activity as MainActivity)?.UpdateNavigationBar(ViewTypeEnum.Notification);
            return view;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _filterContainer.Click += FilterContainer_Click;
            _filterMenu.MenuItemClick += FilterMenu_MenuItemClick;
            _readAll.Click += ReadAll_Click;
        }

        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _filterContainer.Click -= FilterContainer_Click;
            _filterMenu.MenuItemClick -= FilterMenu_MenuItemClick;
            _readAll.Click -= ReadAll_Click;
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.Notifications):
                    // The list is replaced, never changed in place, so each one gets a new adapter.
                    var adapter = new NotificationAdapter(ViewModel.Notifications);
                    adapter.NotificationClicked += NotificationClicked;
                    _notificationRecyclerView.SetAdapter(adapter);
                    // The view model outlives this view: a view made again hears no value that did
                    // not change, so the list's arrival shows them all.
                    UpdateFilter();
                    UpdateNoNotifications();
                    break;
                case nameof(ViewModel.NoNotifications):
                    UpdateNoNotifications();
                    break;
                case nameof(ViewModel.TypeOfFilterSelected):
                case nameof(ViewModel.NbUnReadNotifications):
                case nameof(ViewModel.NbMeUnReadNotifications):
                case nameof(ViewModel.NbDirectTeamUnReadNotifications):
                case nameof(ViewModel.NbAssignmentTeamUnReadNotifications):
                    UpdateFilter();
                    break;
            }
        }

        private void UpdateNoNotifications()
        {
            _noNotificationContainer.Visibility = ViewModel.NoNotifications ? ViewStates.Visible : ViewStates.Gone;
            _notificationRecyclerView.Visibility = ViewModel.NoNotifications ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>
        /// Shows the selected filter and its unread count; a count of zero hides the number. The
        /// bottom bar's badge shows the unread count of all notifications.
        /// </summary>
        private void UpdateFilter()
        {
            int count;
            switch (ViewModel.TypeOfFilterSelected)
            {
                case AccountViewTypeEnum.MyAccount:
                    _filterText.Text = Translation.Instance.Translations["ME"];
                    count = ViewModel.NbMeUnReadNotifications;
                    break;
                case AccountViewTypeEnum.DirectTeam:
                    _filterText.Text = Translation.Instance.Translations["DIRECT_TEAM"];
                    count = ViewModel.NbDirectTeamUnReadNotifications;
                    break;
                case AccountViewTypeEnum.AssignmentTeam:
                    _filterText.Text = Translation.Instance.Translations["ASSIGNMENT_TEAM"];
                    count = ViewModel.NbAssignmentTeamUnReadNotifications;
                    break;
                default:
                    _filterText.Text = _allFilterLabel;
                    count = ViewModel.NbUnReadNotifications;
                    break;
            }
            _filterNumber.Text = count.ToString();
            _filterNumberContainer.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
            (Activity as MainActivity)?.UpdateNotificationCount(ViewModel.NbUnReadNotifications);
        }

        void FilterContainer_Click(object sender, EventArgs e)
        {
            _filterMenu.Show();
        }

        /// <summary>
        /// FilterBy on the filter already selected goes back to all notifications.
        /// </summary>
        void FilterMenu_MenuItemClick(object sender, PopupMenu.MenuItemClickEventArgs e)
        {
            switch (e.Item.ItemId)
            {
                case Resource.Id.notification_filter_me:
                    ViewModel.FilterBy(AccountViewTypeEnum.MyAccount);
                    break;
                case Resource.Id.notification_filter_direct_team:
                    ViewModel.FilterBy(AccountViewTypeEnum.DirectTeam);
                    break;
                case Resource.Id.notification_filter_assignment_team:
                    ViewModel.FilterBy(AccountViewTypeEnum.AssignmentTeam);
                    break;
                default:
                    ViewModel.FilterByAll();
                    break;
            }
        }

        async void ReadAll_Click(object sender, EventArgs e)
        {
            await ViewModel.MarkAllAsRead();
        }

        /// <summary>
        /// The Click method reads the notification and puts in the session what the opened screen
        /// loads, so it runs before the screen opens. The screen replaces this list on the back
        /// stack, and its back button returns here.
        /// </summary>
        private void NotificationClicked(int position)
        {
            NotificationEntity notification = ViewModel.Notifications[position];
            AccountViewTypeEnum accountView = GetAccountView(notification.Destination);
            string previousPageName = Translation.Instance.Translations["NOTIFICATIONS"];
            Fragment fragment;

            switch (notification.Category)
            {
                case NotificationCategory.FEEDBACK:
                    ViewModel.ClickFeedback(notification, accountView);
                    fragment = new FeedbackDetailFragment();
                    break;
                case NotificationCategory.DEVELOPMENT when notification.IdObject.HasValue:
                    ViewModel.ClickObjective(notification, accountView);
                    fragment = ObjectiveDetailFragment.NewInstance(previousPageName, true, false);
                    break;
                case NotificationCategory.DEVELOPMENT:
                    // Development news without an objective are about values and assessments.
                    ViewModel.ClickDevelopment(notification, accountView);
                    fragment = DevelopmentFragment.NewInstance(true);
                    break;
                case NotificationCategory.ASSIGNMENT:
                    ViewModel.ClickAssignmentDetail(notification, accountView);
                    fragment = AssignmentDetailFragment.NewInstance(previousPageName, notification.Type.ToString().Contains("ASSESS"));
                    break;
                case NotificationCategory.TARGETROLE:
                    ViewModel.ClickTargetRole(notification, accountView);
                    fragment = TargetRoleFragment.NewInstance(previousPageName);
                    break;
                case NotificationCategory.CHECKIN when accountView == AccountViewTypeEnum.DirectTeam:
                    // A team member's check-in request is answered on that member's page.
                    ViewModel.ClickInfoUser(notification);
                    fragment = new DirectTeamHomeAccountFragment();
                    break;
                case NotificationCategory.CHECKIN:
                    ViewModel.ClickNotification(notification);
                    fragment = new NotificationDetailFragment();
                    break;
                default:
                    ViewModel.ClickNotification(notification);
                    Activity.StartActivity(typeof(GeneralNotificationDetailActivity));
                    return;
            }

            var transaction = Activity.SupportFragmentManager.BeginTransaction();
            transaction.Replace(Resource.Id.main_and_search_container, fragment, fragment.GetType().Name);
            transaction.AddToBackStack(fragment.GetType().Name);
            transaction.Commit();
        }

        /// <summary>
        /// The destinations the view model filters on, read back as account views.
        /// </summary>
        private static AccountViewTypeEnum GetAccountView(string destination)
        {
            switch (destination)
            {
                case "DIRECT_TEAM":
                    return AccountViewTypeEnum.DirectTeam;
                case "ASSIGNMENT_TEAM":
                    return AccountViewTypeEnum.AssignmentTeam;
                default:
                    return AccountViewTypeEnum.MyAccount;
            }
        }
    }
}
