// Stand-in for the ValvoZo backend's database: the in-memory store that stubs/ValvoZoApi serves,
// loaded from data.json. Records hold ids; the replies are built from them in Replies.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Response.Assessment;
using ValvoZo.Shared.Entities.Response.External.Job;
using ValvoZo.Shared.Entities.Response.External.News;
using ValvoZo.Shared.Entities.Response.Faq;
using ValvoZo.Shared.Entities.Response.Objective;

namespace ValvoZo.Api
{
    /// <summary>
    /// Everything the backend knows. The server changes it under its lock; a test may read or
    /// change it between two calls (for example switch a platform's maintenance flag on).
    /// </summary>
    public partial class Store
    {
        /// <summary>While true every route but the translation and maintenance ones answers 503.</summary>
        public bool Maintenance { get; set; }
        public List<Language> Languages { get; set; }
        public List<UserRecord> Users { get; set; }
        public List<CategoryResponse> Categories { get; set; }
        public List<ObjectiveRecord> Objectives { get; set; }
        public List<CommentRecord> Comments { get; set; }
        public List<FeedbackRecord> Feedbacks { get; set; }
        /// <summary>Feedback-objective links (relation FEED_REL_OBJ_TYPE_OBJFEED).</summary>
        public List<LinkRecord> Links { get; set; }
        public List<AssessmentPeriodResponse> Periods { get; set; }
        public List<AssessmentOptionResponse> AssessmentOptions { get; set; }
        public List<ValueRecord> Values { get; set; }
        public List<ProjectRecord> Projects { get; set; }
        public List<AssignmentRecord> Assignments { get; set; }
        public List<AssignmentAssessmentRecord> AssignmentAssessments { get; set; }
        public List<CheckInRecord> CheckIns { get; set; }
        public List<FamilyRecord> Families { get; set; }
        public List<TargetRoleRecord> TargetRoles { get; set; }
        public List<UserTargetRoleRecord> UserTargetRoles { get; set; }
        public List<NotificationRecord> Notifications { get; set; }
        /// <summary>The users' choices; a combination without a row is active.</summary>
        public List<NotificationSettingRecord> NotificationSettings { get; set; }
        public List<PushIntervalRecord> PushIntervals { get; set; }
        public List<FaqResponse> Faqs { get; set; }
        public List<ExternalNewsResponse> News { get; set; }
        public List<ExternalJobResponse> Jobs { get; set; }

        public static Store Load(string path)
        {
            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
        }

        /// <summary>The language whose code matches the first two letters ("en-GB" gives "en"); an unknown one falls back to the first language.</summary>
        public Language LanguageFor(string code)
        {
            var prefix = (code ?? "").Length >= 2 ? code.Substring(0, 2) : code;
            return Languages.FirstOrDefault(l => string.Equals(l.Code, prefix, StringComparison.OrdinalIgnoreCase)) ?? Languages[0];
        }

        public static T Find<T>(IEnumerable<T> items, Func<T, bool> match) where T : class
        {
            return items.FirstOrDefault(match) ?? throw new ApiError(Keys.NotFound);
        }

        public static long NextId<T>(IEnumerable<T> items, Func<T, long> id)
        {
            return items.Select(id).DefaultIfEmpty(0).Max() + 1;
        }

        public UserRecord User(long id) => Find(Users, u => u.Id == id);

        public IEnumerable<UserRecord> Reports(long managerId) => Users.Where(u => u.ManagerId == managerId);

        public List<string> AppRoles(UserRecord user)
        {
            var roles = new List<string> { "user" };
            if (Reports(user.Id).Any()) roles.Add("direct_team_manager");
            if (Assignments.Any(a => a.ManagerId == user.Id)) roles.Add("assignment_team_manager");
            return roles;
        }
    }

    public class Language
    {
        public string Code { get; set; }
        public Dictionary<string, string> Translations { get; set; }
    }

    public class UserRecord
    {
        public long Id { get; set; }
        /// <summary>The user name typed at login.</summary>
        public string Login { get; set; }
        public string Corp { get; set; }
        /// <summary>The enrolment token handed to the user: 8 hex characters (4 bytes).</summary>
        public string Token { get; set; }
        /// <summary>The PIN typed at login: at most 4 characters.</summary>
        public string Pin { get; set; }
        /// <summary>The device salt recovered at enrolment (hex); null until the user enrols.</summary>
        public string Salt { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Grade { get; set; }
        public string BusinessUnit { get; set; }
        public string Location { get; set; }
        public string Language { get; set; }
        public string Role { get; set; }
        public long? ManagerId { get; set; }
        public List<string> Sections { get; set; } = new List<string>();
        public bool ShowAssessValue { get; set; }
        public string PushToken { get; set; }
        public List<int> SilentIntervals { get; set; } = new List<int>();
        public SilentCustomRecord SilentCustom { get; set; }
        public List<int> FaqRead { get; set; } = new List<int>();
    }

    public class SilentCustomRecord
    {
        public bool IsChecked { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }

    public class ObjectiveRecord
    {
        public long Id { get; set; }
        public long OwnerId { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        /// <summary>0 is "no category" (OBJ_CAT_NOCATEGORY).</summary>
        public int CategoryId { get; set; }
        public int? NewCategoryId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public long? AssignmentId { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? NewDueDate { get; set; }
        public DateTime? ReminderDate { get; set; }
        public DateTime? ModificationDate { get; set; }
        public DateTime? DoneDate { get; set; }
    }

    public class CommentRecord
    {
        public long Id { get; set; }
        public long ObjectiveId { get; set; }
        public long AuthorId { get; set; }
        public string Content { get; set; }
        public ObjectiveCommentStatusEnum Status { get; set; }
        public DateTime Date { get; set; }
    }

    public class FeedbackRecord
    {
        public long Id { get; set; }
        /// <summary>PENDING, ACCEPTED or DECLINED.</summary>
        public string Status { get; set; }
        /// <summary>FEEDBACK_FROM_INTERNAL or FEEDBACK_FROM_EXTERNAL.</summary>
        public string Type { get; set; }
        public string RequestText { get; set; }
        public string ResponseText { get; set; }
        /// <summary>The provider; null for an external one.</summary>
        public long? SenderId { get; set; }
        /// <summary>The user the feedback is about.</summary>
        public long ReceiverId { get; set; }
        /// <summary>Null for spontaneous feedback.</summary>
        public long? RequestedById { get; set; }
        public string ExternalName { get; set; }
        public string ExternalMail { get; set; }
        public long? AssignmentId { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime? DateResponse { get; set; }
    }

    public class LinkRecord
    {
        public long FeedbackId { get; set; }
        public long ObjectiveId { get; set; }
    }

    public class ValueRecord
    {
        public long Id { get; set; }
        public long EmitterId { get; set; }
        public long ReceiverId { get; set; }
        public long PeriodId { get; set; }
        public int? Value { get; set; }
        public string Content { get; set; }
        public List<AssessementOptionRequest> Options { get; set; } = new List<AssessementOptionRequest>();
        public string Status { get; set; }
        public DateTime AssessDate { get; set; }
        public DateTime? UpdateDate { get; set; }
    }

    public class ProjectRecord
    {
        /// <summary>The project code.</summary>
        public string Id { get; set; }
        public string Name { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class AssignmentRecord
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        /// <summary>The assignment manager.</summary>
        public long ManagerId { get; set; }
        public string ProjectId { get; set; }
        public string Status { get; set; }
        public string CurrentRole { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }

    public class AssignmentAssessmentRecord
    {
        public long Id { get; set; }
        public long AssignmentId { get; set; }
        public long EmitterId { get; set; }
        public long ReceiverId { get; set; }
        public long CreatorId { get; set; }
        public string Content { get; set; }
        public string RequestContent { get; set; }
        public string Status { get; set; }
        public DateTime AssessDate { get; set; }
        public DateTime? UpdateDate { get; set; }
    }

    public class CheckInRecord
    {
        public long Id { get; set; }
        public long RequesterId { get; set; }
        /// <summary>The requester's people manager.</summary>
        public long ReceiverId { get; set; }
        public CheckInStatusEnum Status { get; set; }
        public string Message { get; set; }
        public string DeclineMessage { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? AnswerDate { get; set; }
    }

    public class FamilyRecord
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime DateCreation { get; set; }
    }

    public class TargetRoleRecord
    {
        public int Id { get; set; }
        public int FamilyId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime? DateModification { get; set; }
        public long? ModifiedById { get; set; }
        /// <summary>The predefined objectives that come with the role.</summary>
        public List<string> Objectives { get; set; } = new List<string>();
    }

    public class UserTargetRoleRecord
    {
        public long UserId { get; set; }
        public int TargetRoleId { get; set; }
        public TargetRoleStatusEnum Status { get; set; }
        public string DeclineReason { get; set; }
    }

    public class NotificationRecord
    {
        public long Id { get; set; }
        public long RecipientId { get; set; }
        /// <summary>TEAM_MEMBER, DIRECT_TEAM or ASSIGNMENT_TEAM.</summary>
        public string Destination { get; set; }
        public string Category { get; set; }
        /// <summary>The NotificationType name, sent in Content.</summary>
        public string Type { get; set; }
        public bool Read { get; set; }
        public string Description { get; set; }
        public long? IdObject { get; set; }
        public long? AuthorId { get; set; }
        public bool Actionnable { get; set; }
        public string Message1 { get; set; }
        public string Message2 { get; set; }
        public DateTime Date { get; set; }
    }

    public class NotificationSettingRecord
    {
        public long UserId { get; set; }
        public NotificationSettingSectionEnum Section { get; set; }
        public NotificationSettingSubjectEnum Subject { get; set; }
        public NotificationSettingFormatEnum Format { get; set; }
        public bool IsActive { get; set; }
    }

    public class PushIntervalRecord
    {
        public int Id { get; set; }
        public PushNotificationSilentTypeEnum Type { get; set; }
        public int Start { get; set; }
        public int End { get; set; }
    }

    /// <summary>An application error: answered with status 520 and the translation key in Message.</summary>
    public class ApiError : Exception
    {
        public ApiError(string key) : base(key)
        {
        }
    }

    /// <summary>The translation keys of the server's messages (data.json translates them).</summary>
    public static class Keys
    {
        public const string LoginInvalid = "LOGIN_INVALID_ERROR";
        public const string TokenInvalid = "TOKEN_INVALID_ERROR";
        public const string NotSignedIn = "NOT_SIGNED_IN_ERROR";
        public const string NotFound = "NOT_FOUND_ERROR";
        public const string NotAllowed = "ACTION_NOT_ALLOWED_ERROR";
        public const string Maintenance = "MAINTENANCE_MESSAGE";
        public const string ObjectiveSaved = "OBJECTIVE_SAVED_SUCCESS";
        public const string ObjectiveAccepted = "OBJECTIVE_ACCEPTED_SUCCESS";
        public const string ObjectiveDeclined = "OBJECTIVE_DECLINED_SUCCESS";
        public const string ObjectiveDone = "OBJECTIVE_DONE_SUCCESS";
        public const string ObjectiveReopened = "OBJECTIVE_REOPENED_SUCCESS";
        public const string ObjectiveArchived = "OBJECTIVE_ARCHIVED_SUCCESS";
        public const string ObjectiveDeleted = "OBJECTIVE_DELETED_SUCCESS";
        public const string CommentAdded = "COMMENT_ADDED_SUCCESS";
        public const string ContentLinked = "CONTENT_LINKED_SUCCESS";
        public const string ContentUnlinked = "CONTENT_UNLINKED_SUCCESS";
        public const string CheckInRequested = "CHECK_IN_REQUESTED_SUCCESS";
        public const string CheckInAnswered = "CHECK_IN_ANSWERED_SUCCESS";
        public const string CheckInCanceled = "CHECK_IN_CANCELED_SUCCESS";
        public const string TargetRoleRequested = "TARGET_ROLE_REQUESTED_SUCCESS";
        public const string TargetRoleAnswered = "TARGET_ROLE_ANSWERED_SUCCESS";
        public const string ValueSaved = "VALUE_SAVED_SUCCESS";
        public const string ValuePublished = "VALUE_PUBLISHED_SUCCESS";
        public const string FeedbackRequested = "FEEDBACK_REQUESTED_SUCCESS";
        public const string FeedbackSent = "FEEDBACK_SENT_SUCCESS";
        public const string FeedbackDeclined = "FEEDBACK_DECLINED_SUCCESS";
        public const string AssignmentSaved = "ASSIGNMENT_SAVED_SUCCESS";
        public const string ProjectSaved = "PROJECT_SAVED_SUCCESS";
        public const string AssessmentSent = "ASSESSMENT_SENT_SUCCESS";
        public const string AssessmentRequested = "ASSESSMENT_REQUESTED_SUCCESS";
        public const string AssessmentDeclined = "ASSESSMENT_DECLINED_SUCCESS";
        public const string MarkedAsRead = "MARKED_AS_READ_SUCCESS";
        public const string SettingsSaved = "SETTINGS_SAVED_SUCCESS";
    }
}
