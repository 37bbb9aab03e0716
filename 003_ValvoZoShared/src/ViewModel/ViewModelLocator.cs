/*
 * Sets up the application's dependency container by registering every service interface with its
 * implementing class and every view model with the MvvmLight SimpleIoc default container. Init
 * fills that process-wide container once at startup, before anything asks it for an object. The
 * container builds each object when it is first requested, passing in the services its constructor
 * needs. So every dependency must be registered by then, even though no instances are created
 * here.
 */
using GalaSoft.MvvmLight.Ioc;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Faq;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.ViewModel.Assignments;
using ValvoZo.Shared.ViewModel.Feedbacks;
using ValvoZo.Shared.ViewModel.External;
using ValvoZo.Shared.ViewModel.Objective;
using ValvoZo.Shared.Settings.ViewModel;
using ValvoZo.Shared.ViewModel.Faq;

namespace ValvoZo.Shared.ViewModel {

    /// <summary>
    /// Exposes only static members that act on SimpleIoc.Default; an instance has no state of its
    /// own, so any number of instances share the same registrations.
    /// </summary>
    public class ViewModelLocator {
        public ViewModelLocator() {
        }

        /// <summary>
        /// Must run before the first SimpleIoc.Default.GetInstance call, or a lookup of an
        /// unregistered type fails. The services come first only for readability; since no
        /// instances are created during registration, the order of these calls does not decide
        /// which objects resolve.
        /// </summary>
        public static void Init() {
            // Each interface maps to exactly one concrete class. GetInstance without a key returns
            // one cached object per type, so every view model that asks for ISession or any other
            // service here receives the same shared instance.
            SimpleIoc.Default.Register<ISession, Session>();
            SimpleIoc.Default.Register<IHttpService, HttpService>();
            SimpleIoc.Default.Register<IConfigurationService, ConfigurationService>();
            SimpleIoc.Default.Register<ILogService, LogService>();
            SimpleIoc.Default.Register<IAssignmentService, AssignmentService>();
            SimpleIoc.Default.Register<IExternalService, ExternalService>();
            SimpleIoc.Default.Register<IUserService, UserService>();
            SimpleIoc.Default.Register<INotificationService, NotificationService>();
            SimpleIoc.Default.Register<IObjectiveService, ObjectiveService>();
            SimpleIoc.Default.Register<IProjectService, ProjectService>();
            SimpleIoc.Default.Register<IFeedbackService, FeedbackService>();
            SimpleIoc.Default.Register<ITranslationDownloadService, TranslationDownloadService>();
            SimpleIoc.Default.Register<ISettingsService, SettingsService>();
            SimpleIoc.Default.Register<IAnalyticsService, AnalyticsService>();
            SimpleIoc.Default.Register<IAssessmentService, AssessmentService>();
            SimpleIoc.Default.Register<ICheckInService, CheckInService>();
            SimpleIoc.Default.Register<ITargetRoleService, TargetRoleService>();
            SimpleIoc.Default.Register<IContentService, ContentService>();
            SimpleIoc.Default.Register<IFaqService, FaqService>();
            SimpleIoc.Default.Register<IPushNotificationSharedService, PushNotificationSharedService>();
            SimpleIoc.Default.Register<IMaintenanceService, MaintenanceService>();


            // View models are registered as their own concrete types with no interface. A view
            // that resolves MainViewModel, for example, gets the single cached instance, and the
            // container creates that instance by constructor injection of the services registered
            // above.
            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<TokenViewModel>();
            SimpleIoc.Default.Register<LoginViewModel>();
            SimpleIoc.Default.Register<ExternalNewsViewModel>();
            SimpleIoc.Default.Register<ExternalJobsViewModel>();
            SimpleIoc.Default.Register<ExternalNewsDetailViewModel>();
            SimpleIoc.Default.Register<ExternalJobDetailViewModel>();
            SimpleIoc.Default.Register<HomeViewModel>();
            SimpleIoc.Default.Register<MyAccountViewModel>();
            SimpleIoc.Default.Register<AccountViewModel>();
            SimpleIoc.Default.Register<AssignmentTeamViewModel>();
            SimpleIoc.Default.Register<DirectTeamViewModel>();
            SimpleIoc.Default.Register<AssignmentsViewModel>();
            SimpleIoc.Default.Register<SplashViewModel>();
            SimpleIoc.Default.Register<TargetRoleViewModel>();
            SimpleIoc.Default.Register<TargetRoleDetailViewModel>();
            SimpleIoc.Default.Register<ProjectDetailViewModel>();
            SimpleIoc.Default.Register<DevelopmentViewModel>();
            SimpleIoc.Default.Register<TokenSuccessfulViewModel>();
            SimpleIoc.Default.Register<AssignmentDetailViewModel>();
            SimpleIoc.Default.Register<BusinessObjectivesViewModel>();
            SimpleIoc.Default.Register<ObjectiveDetailViewModel>();
            SimpleIoc.Default.Register<AssessmentDetailViewModel>();
            SimpleIoc.Default.Register<FeedbacksViewModel>();
            SimpleIoc.Default.Register<RequestFeedbackViewModel>();
            SimpleIoc.Default.Register<FeedbacksDetailViewModel>();
            SimpleIoc.Default.Register<AccountSettingsHomeViewModel>();
            SimpleIoc.Default.Register<AccountSettingsLanguageViewModel>();
            SimpleIoc.Default.Register<AccountSettingsNotificationsViewModel>();
            SimpleIoc.Default.Register<NotificationViewModel>();
            SimpleIoc.Default.Register<NotificationDetailViewModel>();
            SimpleIoc.Default.Register<AccountSettingsNotificationsSilentViewModel>();
            SimpleIoc.Default.Register<AccountSettingsAddCustomSilentIntervalNotificationsViewModel>();
            SimpleIoc.Default.Register<FaqViewModel>();
            SimpleIoc.Default.Register<FaqDetailViewModel>();
            SimpleIoc.Default.Register<FaqResultsViewModel>();
            SimpleIoc.Default.Register<ContentLinkViewModel>();
            SimpleIoc.Default.Register<MaintenanceViewModel>();
            SimpleIoc.Default.Register<WebViewModel>();
        }

        /// <summary>
        /// Has an empty body, so calling it leaves every registration and cached instance made
        /// through Init in SimpleIoc.Default.
        /// </summary>
        public static void Cleanup() {
        }
    }
}
