/*
 * Central lookup of REST endpoint path templates plus a few shared numeric and string constants.
 * BasePaths maps each API area to a root segment that ends in a slash. Paths builds every endpoint
 * string by joining one of those roots with fixed sub-segments and positional placeholders such as
 * {0} and {1}, which callers fill in before a request. Because Paths reads BasePaths while it is
 * being initialized, the two static fields depend on their declaration order. The nested static
 * classes group unrelated tuning values: a paging size, a preference key, a request code and
 * splash timing.
 */
using System;
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils.Extensions;
using static ValvoZo.Shared.Entities.Enum.ApisBasePathEnum;

namespace ValvoZo.Shared.Utils
{
    /// <summary>
    /// Non-static class whose members are all static or const, so it is used without an instance.
    /// The nested classes only group related values under a qualified name such as
    /// Constants.SplashScreen.DISPLAY_DURATION_MS.
    /// </summary>
    public class Constants
    {
        #region --ApiPath--
        /// <summary>
        /// Each value ends with a slash so Paths can append sub-segments directly. Analytics is the
        /// one area whose segment differs from its key name, since it maps to kpi/. Static field
        /// initializers run in textual order, so this field must stay above Paths, whose
        /// initializer indexes it. If it were moved below, Paths would read a null dictionary and
        /// the type initializer would throw. The field is public and not readonly, so reassigning
        /// it later would not change the strings already built into Paths.
        /// </summary>
        public static Dictionary<ApisBasePathEnum, string> BasePaths = new Dictionary<ApisBasePathEnum, string>
        {
            { Login, "login/"},
            { User, "user/"},
            { TargetRole, "targetRole/"},
            { Checkin, "checkin/"},
            { Objective, "objective/"},
            { Feedback, "feedback/"},
            { Assessment, "assessment/"},
            { Assignment, "assignment/"},
            { Content, "content/"},
            { Project, "project/"},
            { Analytics, "kpi/"},
            { Notification, "notification/"},
            { ApisBasePathEnum.Settings, "settings/"},
            { Translation, "translation/"},
            { External, "external/" },
            { PushNotifications, "pushnotification/"},
            { Maintenance, "maintenance/"},
            { Faq, "faq/"}
        };

        /// <summary>
        /// Values are relative path templates with composite-format placeholders. GetUser is
        /// user/{0}, so 42 yields user/42. GetProjects takes three arguments, so P1, 10 and 0 yield
        /// project/?projectCode=P1&amp;pageSize=10&amp;pageIndex=0. Entries with no placeholder,
        /// such as GetUpdate ending in the fixed segment ios, are complete as stored. The
        /// initializer calls Add, so a repeated ApisEnum key throws when the type is first used.
        /// Distinct keys may share one string, as PostAssignment and PutAssignment, or
        /// FaqReadQuestion and FaqGetQuestion, do.
        /// </summary>
        public static Dictionary<ApisEnum, string> Paths = new Dictionary<ApisEnum, string>
        {
            // DefineToken
            { ApisEnum.DefineToken, "definetoken"},

            // Translation
            { ApisEnum.Translation, BasePaths[Translation] + "{0}"},

            // Login
            { ApisEnum.Login, BasePaths[Login] },

            //Maintenance
            { ApisEnum.PostPlatform, BasePaths[Maintenance] + "{0}"},
            { ApisEnum.GetMaintenancePlatform, BasePaths[Maintenance]},
            { ApisEnum.GetUpdate, BasePaths[Maintenance] + "update/" + "ios"},

            // User
            { ApisEnum.GetCurrentUser, BasePaths[User] + "current"},
            { ApisEnum.GetUser, BasePaths[User] + "{0}"},
            { ApisEnum.GetDemandsTargetRoles, BasePaths[User] + "targetRole"},
            { ApisEnum.GetManagedPeople, BasePaths[User] + "managedPeople"},
            { ApisEnum.GetManagedPeopleWithFilter, BasePaths[User] + "managedPeople" + "?filter=" + "{0}"},
            { ApisEnum.GetAssignmentTeamManagedPeople, BasePaths[User] + "assignmentTeam/" + "managedPeople"},
            { ApisEnum.GetUsers, BasePaths[User].RemoveLastChar() + "?filter=" + "{0}"},

            // Project
            { ApisEnum.GetProjects, BasePaths[Project] + "?projectCode={0}" + "&" + "pageSize={1}" + "&" + "pageIndex={2}"},
            { ApisEnum.GetProject, BasePaths[Project] + "{0}"},
            { ApisEnum.GetAllProjectsForManager, BasePaths[Project] + "listmanager"},

            // CheckIn
            { ApisEnum.PutCancelCheckIn, BasePaths[Checkin] + "cancel/" + "{0}"},
            { ApisEnum.PostCheckIn, BasePaths[Checkin]},
            { ApisEnum.PutCheckInDecline, BasePaths[Checkin] + "decline/" + "{0}"},
            { ApisEnum.PutCheckInApprove, BasePaths[Checkin] + "approve/" + "{0}"},
            { ApisEnum.GetCheckInList, BasePaths[Checkin] + "list/"},
            { ApisEnum.GetCheckInListByUser, BasePaths[Checkin] + "list/" + "{0}"},

            // TargetRole
            { ApisEnum.GetTargetRoles, BasePaths[TargetRole]},
            { ApisEnum.GetTargetRole, BasePaths[TargetRole] + "{1}"},
            { ApisEnum.GetTargetRoleForUser, BasePaths[TargetRole] + "user/{0}/targetRole/{1}"},
            { ApisEnum.SelectTargetRole, BasePaths[TargetRole] + "{0}"},
            { ApisEnum.ApproveTargetRole, BasePaths[TargetRole] + "{0}/" + "approve"},
            { ApisEnum.DeclineTargetRole, BasePaths[TargetRole] + "decline"},

            // Assessment
            { ApisEnum.GetAllValues, BasePaths[Assessment] + "user/" + "list"},
            { ApisEnum.GetAllValuesByUserId, BasePaths[Assessment] + "user/" + "{0}/" + "list"},
            { ApisEnum.PostAssessmentAssignment, BasePaths[Assessment] + "assignment/" + "{0}"},
            { ApisEnum.PostValue, BasePaths[Assessment] + "user" },
            { ApisEnum.EditValue, BasePaths[Assessment] + "user" },
            { ApisEnum.RequestAssessment, BasePaths[Assessment] + "assignment/" + "{0}/" + "request"},
            { ApisEnum.DeclineAssessment, BasePaths[Assessment] + "assignment/" + "decline"},
            { ApisEnum.GetValuesOptions, BasePaths[Assessment] + "user/" + "{0}/" + "attribute/" + "list"},
            { ApisEnum.GetCurrentPeriod, BasePaths[Assessment] + "user/" + "{0}/" + "period"},
            { ApisEnum.PublishValue, BasePaths[Assessment] + "{0}/" + "publish"},

            // Objective
            { ApisEnum.AcceptObjective, BasePaths[Objective] + "{0}/" + "accept"},
            { ApisEnum.DeclineObjective, BasePaths[Objective] + "decline"},
            { ApisEnum.GetDevelopmentObjectivesList, BasePaths[Objective] + "list/"},
            { ApisEnum.GetBusinessObjectivesList, BasePaths[Objective] + "business/list/"},
            { ApisEnum.GetBusinessObjectivesListByUserId, BasePaths[Objective] + "business/list/" + "{0}"},
            { ApisEnum.GetNotAttachObjectivesList, BasePaths[Objective] + "attach/" + "{0}/" + "list" + "?attachmentType=" + "{1}"},
            { ApisEnum.GetNotAttachObjectivesListToPlaylistObject, BasePaths[Objective] + "{0}/" + "attach/" + "objecturl/" + "{1}/" + "list"},
            { ApisEnum.GetDevelopmentObjectiveListByUserId, BasePaths[Objective] + "list/" + "{0}"},
            { ApisEnum.GetObjective, BasePaths[Objective] + "{0}"},
            { ApisEnum.PutObjectiveTM, BasePaths[Objective]},
            { ApisEnum.PutObjectiveCM, BasePaths[Objective] + "CM"},
            { ApisEnum.PutObjectiveAM, BasePaths[Objective] + "AM"},
            { ApisEnum.DoneObjective, BasePaths[Objective] + "done"},
            { ApisEnum.AchieveObjective, BasePaths[Objective] + "achieve"},
            { ApisEnum.UndoObjective, BasePaths[Objective] + "{0}/" + "undo"},
            { ApisEnum.PostAssignmentObjective, BasePaths[Objective] + "assignment"},
            { ApisEnum.PostAssignmentObjectiveAM, BasePaths[Objective] + "assignment/" + "AM"},
            { ApisEnum.PostDevelopmentObjective, BasePaths[Objective] + "development"},
            { ApisEnum.PostDevelopmentObjectiveCM, BasePaths[Objective] + "development/"+ "CM"},
            { ApisEnum.GetObjectiveCategories, BasePaths[Objective] + "category/" + "list/"},
            { ApisEnum.DeleteObjective, BasePaths[Objective] + "{0}/" + "delete"},
            { ApisEnum.ArchiveObjective, BasePaths[Objective] + "{0}/" + "archive"},
            { ApisEnum.AddObjectiveComments, BasePaths[Objective] + "comment/" + "CM"},
            { ApisEnum.AddAssignmentObjectiveComment, BasePaths[Objective] + "comment/" + "AM"},

            // Assignment
            { ApisEnum.PutAssignmentProject, BasePaths[Assignment] + "project/{0}/" + "{1}/" + "{2}"},
            { ApisEnum.GetAssignment, BasePaths[Assignment] + "{0}"},
            { ApisEnum.GetAllAssignments, BasePaths[Assignment] + "user/" + "list/"},
            { ApisEnum.GetAssignmentsInCommon, BasePaths[Assignment] + "user/" + "list/"+"common"},

            { ApisEnum.GetAssignmentsInCommonByUserId, BasePaths[Assignment] + "user/" + "list/"+"common/"+"foruser"},

            { ApisEnum.PostAssignment, BasePaths[Assignment] + ""},
            { ApisEnum.GetAllAssignmentsByUserId, BasePaths[Assignment] + "user/" + "{0}/" + "list"},
            { ApisEnum.GetAllAssignmentsByProjectId, BasePaths[Assignment] + "project/" + "{0}/" + "{1}/" + "list"},
            { ApisEnum.PutAssignment, BasePaths[Assignment] + ""},

            // Feedback
            { ApisEnum.GetFeedbacks, BasePaths[Feedback] + "list/" + "{0}"},
            { ApisEnum.GetFeedbacksForUser, BasePaths[Feedback] + "list/" + "{0}/" + "{1}"},
            { ApisEnum.GetFeedback, BasePaths[Feedback] + "{0}"},
            { ApisEnum.GiveSpontaneousFeedback, BasePaths[Feedback]},
            { ApisEnum.RequestFeedback, BasePaths[Feedback] + "request"},
            { ApisEnum.AcceptFeedback, BasePaths[Feedback] + "accept"},
            { ApisEnum.DeclineFeedback, BasePaths[Feedback] + "decline"},
            { ApisEnum.GetLastRequestFeedback, BasePaths[Feedback] + "lastrequest" + "?providerId=" + "{0}" + "&aboutWhomId=" + "{1}"},
            { ApisEnum.GetFeedbacksNotAttach, BasePaths[Feedback] + "attach/" + "{0}/" + "list"},

            // Analytics
            { ApisEnum.GetDevelopmentAnalytics, BasePaths[Analytics] + "{0}/" + "development"},
            { ApisEnum.GetFeedbackAnalytics, BasePaths[Analytics] + "{0}/" + "feedback"},
            { ApisEnum.GetMyDevelopmentAnalytics, BasePaths[Analytics] + "development"},
            { ApisEnum.GetMyFeedbackAnalytics, BasePaths[Analytics] + "feedback"},

            // Faq
            { ApisEnum.FaqSearch, BasePaths[Faq] + "list" + "?term={0}"},
            { ApisEnum.FaqReadQuestion, BasePaths[Faq] + "{0}"},
            { ApisEnum.FaqGetQuestion, BasePaths[Faq] + "{0}"},

            // Notification
            { ApisEnum.ListNotifications, BasePaths[Notification] + "list"},
            { ApisEnum.ReadNotification, BasePaths[Notification]},
            { ApisEnum.GetNbUnReadNotifications, BasePaths[Notification] + "count/" + "unread"},
            { ApisEnum.MarkAllAsRead, BasePaths[Notification] + "markallread" + "?filter={0}" },

            // Settings
            { ApisEnum.GetNotificationsSettings, BasePaths[ApisBasePathEnum.Settings] + "notification/" + "list"},
            { ApisEnum.PutNotificationsSettings, BasePaths[ApisBasePathEnum.Settings] + "notification"},
            { ApisEnum.GetLanguagesSettings, BasePaths[ApisBasePathEnum.Settings] + "language/" + "list"},
            { ApisEnum.PutLanguagesSettings, BasePaths[ApisBasePathEnum.Settings] + "language/" + "{0}"},

            // Content
            { ApisEnum.GetContents, BasePaths[Content] + "list/" + "{0}/" + "{1}/" + "{2}"},
            { ApisEnum.AttachContent, BasePaths[Content]},
            { ApisEnum.DeleteContent, BasePaths[Content] + "{0}/" + "{1}/" + "{2}/" + "{3}" },

            // External
            { ApisEnum.GetExternalNews, BasePaths[External] + "news/" + "list"},
            { ApisEnum.GetExternalJobs, BasePaths[External] + "job/" + "list"},

            // PushNotifications
            { ApisEnum.RegisterPushNotifications, BasePaths[PushNotifications] },
            { ApisEnum.UpdatePredefinedPushNotifications, BasePaths[PushNotifications] + "predefined/"},
            { ApisEnum.UpdateCustomPushNotifications, BasePaths[PushNotifications] + "custom/"},
            { ApisEnum.GetPushNotifications, BasePaths[PushNotifications] }
        };
        #endregion

        /// <summary>
        /// A const is copied into each compiled caller, so changing this value requires every
        /// referencing assembly to be rebuilt. Its unit is not given by the name.
        /// </summary>
        public const int INTERVAL_BETWEEN_API_CALL = 700;

        #region --Sizes--
        /// <summary>
        /// Groups the page size used for incremental loading of lists.
        /// </summary>
        public static class LazyLoadingElements
        {
            /// <summary>
            /// Value of 10. Like the other const fields here, it is embedded at compile time in any
            /// code that reads it.
            /// </summary>
            public const int NB_ELEMENTS = 10;
        }
        #endregion

        #region --Prefs--
        /// <summary>
        /// Groups string keys for stored preferences.
        /// </summary>
        public static class PrefKeys
        {
            /// <summary>
            /// The string value itself is the storage key. Changing the value changes which entry
            /// is read and written, whereas renaming only the constant does not.
            /// </summary>
            public const string JOB_HISTORY = "jobHistory";
        }
        #endregion

        #region --Code--
        /// <summary>
        /// Groups integer codes used to tag requests so their results can be matched.
        /// </summary>
        public static class RequestCodes
        {
            /// <summary>
            /// Compared as a plain integer, so any other request code used alongside it needs a
            /// different value to be told apart.
            /// </summary>
            public const int PERMISSIONS_ALL_NEEDED = 100;
        }
        #endregion

        #region --SplashScreen--
        /// <summary>
        /// Groups timing for the splash screen.
        /// </summary>
        public static class SplashScreen
        {
            /// <summary>
            /// 2000 milliseconds, that is two seconds.
            /// </summary>
            public const int DISPLAY_DURATION_MS = 2000;
        }
        #endregion
    }
}
