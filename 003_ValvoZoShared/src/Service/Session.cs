/*
 * Keeps the values that screens hand to each other through one shared object: the signed-in user,
 * the selected project, news item, job, assignment, feedback, objective, notification, content
 * link and FAQ entry, and the direct-team view. Every member is a plain auto-property with no
 * validation, locking or change notice, so a reader sees whatever the last writer stored. CleanUp
 * puts each one back to null, 0, false or its enum's default, and Cleanup only calls it.
 */
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Entities.Model.Notification;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Shared.Service
{
    /// <summary>
    /// The state shared by every service and view model between screens. CleanUp empties it at
    /// logout.
    /// </summary>
    public class Session : ISession
    {
        public User CurrentUser { get; set; }
        public string ProjectId { get; set; }
        public string ProjectName { get; set; }
        public string NewsId { get; set; }
        public string JobId { get; set; }
        /// <summary>
        /// Numeric ids cannot be null, so an unset id reads 0, both at construction and after
        /// CleanUp. A caller cannot tell it apart from a real id 0.
        /// </summary>
        public long AssignmentId { get; set; }
        public long AssignmentIdForUser { get; set; }
        /// <summary>
        /// This id and DirectTeamUserId are decimal, unlike the long and int ids. Copying one into
        /// a long needs an explicit cast, which throws OverflowException outside long's range.
        /// </summary>
        public decimal CurrentAssignmentTeamUserId { get; set; }
        public AssessmentAssignment AssessmentClicked { get; set; }
        public long FeedbackIdClicked { get; set; }
        public int TargetRoleId { get; set; }
        public User CurrentUserDirectTeam { get; set; }
        public decimal DirectTeamUserId { get; set; }
        public bool IsDirectTeamPage { get; set; }
        public AccountViewTypeEnum AccountView { get; set; }
        public int DevelopmentPercentage { get; set; }
        public Notification CurrentNotification { get; set; }
        public long ContentLinkId { get; set; }
        public ContentLinkEnum ContentLinkEnum { get; set; }
        public ContentLinkToEnum ContentLinkToEnum { get; set; }
        public long IdObjectiveClicked { get; set; }
        public ExternalNews ExternalNews { get; set; }
        public ExternalJob ExternalJob { get; set; }
        public string FaqSearchTerm { get; set; }
        public int FaqIdQuestion { get; set; }

        public void CleanUp()
        {
            CurrentUser = null;
            ProjectId = null;
            ProjectName = null;
            NewsId = null;
            JobId = null;
            AssignmentId = 0;
            AssignmentIdForUser = 0;
            CurrentAssignmentTeamUserId = 0;
            AssessmentClicked = null;
            FeedbackIdClicked = 0;
            TargetRoleId = 0;
            CurrentUserDirectTeam = null;
            DirectTeamUserId = 0;
            IsDirectTeamPage = false;
            // default(AccountViewTypeEnum) is the enum's 0 value, whether or not a member is named
            // for it.
            AccountView = default(AccountViewTypeEnum);
            DevelopmentPercentage = 0;
            CurrentNotification = null;
            ContentLinkId = 0;
            ContentLinkEnum = default(ContentLinkEnum);
            ContentLinkToEnum = default(ContentLinkToEnum);
            IdObjectiveClicked = 0;
            ExternalNews = null;
            ExternalJob = null;
            FaqSearchTerm = null;
            FaqIdQuestion = 0;
        }

        public void Cleanup()
        {
            CleanUp();
        }
    }
}
