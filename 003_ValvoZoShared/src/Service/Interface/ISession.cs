/*
 * Declares a shared, mutable session that callers write to and read from. It holds the current
 * user plus ids, objects and flags such as the clicked assessment, feedback, objective, news, job
 * and FAQ entry. It extends MVVM Light's ICleanup, so it can be cleaned up like the library's
 * other cleanable objects.
 */
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Entities.Model.Notification;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model.Enum;
using GalaSoft.MvvmLight;

namespace ValvoZo.Shared.Service.Interface
{
	public interface ISession : ICleanup
	{
        User CurrentUser { get; set; }

        string ProjectId { get; set; }

        string ProjectName { get; set; }

        string NewsId { get; set; }

        string JobId { get; set; }

        long AssignmentId { get; set; }

        long AssignmentIdForUser { get; set; }

        /// <summary>
        /// User ids here are decimal, matching the decimal userId parameters of the services, while
        /// assignment, feedback and objective ids are long.
        /// </summary>
        decimal CurrentAssignmentTeamUserId { get; set; }

        AssessmentAssignment AssessmentClicked { get; set; }

        long FeedbackIdClicked { get; set; }

        int TargetRoleId { get; set; }

        /// <summary>
        /// A second User slot kept apart from CurrentUser; DirectTeamUserId and IsDirectTeamPage
        /// sit beside it.
        /// </summary>
        User CurrentUserDirectTeam { get; set; }

        decimal DirectTeamUserId { get; set; }

        bool IsDirectTeamPage { get; set; }

        AccountViewTypeEnum AccountView { get; set; }

        int DevelopmentPercentage { get; set; }

        Notification CurrentNotification { get; set; }

        long ContentLinkId { get; set; }

        ContentLinkEnum ContentLinkEnum { get; set; }

        ContentLinkToEnum ContentLinkToEnum { get; set; }

        long IdObjectiveClicked { get; set; }

        ExternalNews ExternalNews { get; set; }

        ExternalJob ExternalJob { get; set; }

        string FaqSearchTerm { get; set; }

        int FaqIdQuestion { get; set; }

        /// <summary>
        /// ICleanup already declares Cleanup(); this CleanUp differs only in letter case, so it is
        /// a separate member that implementers must also provide.
        /// </summary>
        void CleanUp();
    }
}
