/*
 * Names each remote operation the client can call, one member per operation, grouped by area under
 * short comments. A member is passed as the first argument of IHttpService.GetAsync, PostAsync or
 * PutAsync, with optional path strings after it, so reaching a new operation through those calls
 * needs a new member here. Members carry no explicit values, so each value is its position counted
 * from zero. Both the order and the names therefore matter to any code that maps members to
 * addresses or stores them as numbers.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ApisEnum
    {
        /// <summary>
        /// Position gives the value: DefineToken is 0, Translation 1, Login 2 and PostPlatform 3.
        /// Inserting or removing a member shifts every value after it, which matters wherever
        /// members are stored or sent as numbers.
        /// </summary>
        DefineToken,
        Translation,

        //Authentication
        Login,

        PostPlatform,

        //MAINTENANCE
        GetMaintenancePlatform,

        /// <summary>
        /// GetUpdate is 5, after PostPlatform at 3 and GetMaintenancePlatform at 4. The MAINTENANCE
        /// comment above is only a heading and gives these members no shared value or flag.
        /// </summary>
        GetUpdate,
        RefreshCookie,
        GetCurrentUser,

        GetUser,
        GetUsers,

        /// <summary>
        /// A shared word in the names creates no link: GetManagedPeople,
        /// GetAssignmentTeamManagedPeople and GetManagedPeopleWithFilter are three distinct members
        /// with no relation the compiler sees.
        /// </summary>
        GetManagedPeople,
        GetAssignmentTeamManagedPeople,
        GetManagedPeopleWithFilter,
        GetDemandsTargetRoles,
        GetTargetRoles,
        GetTargetRoleForUser,
        GetTargetRole,
        SelectTargetRole,
        ApproveTargetRole,
        DeclineTargetRole,

        PutCancelCheckIn,
        PostCheckIn,
        PutCheckInDecline,
        PutCheckInApprove,
        GetCheckInList,
        GetCheckInListByUser,

        GetFeedbacks,
        GetFeedback,
        GetFeedbacksForUser,
        GetLastRequestFeedback,
        GetFeedbacksNotAttach,
        AcceptFeedback,
        DeclineFeedback,
        RequestFeedback,
        GiveSpontaneousFeedback,

        GetAllValues,
        GetAllValuesByUserId,
        PostAssessmentAssignment,
        RequestAssessment,
        DeclineAssessment,
        GetCurrentPeriod,
        PostValue,
        EditValue,
        GetValuesOptions,
        PublishValue,

        GetDevelopmentObjectivesList,
        GetBusinessObjectivesList,
        GetBusinessObjectivesListByUserId,
        GetNotAttachObjectivesList,
        GetNotAttachObjectivesListToPlaylistObject,
        GetDevelopmentObjectiveListByUserId,
        GetObjectiveCategories,
        GetObjective,
        DoneObjective,
        UndoObjective,
        PutObjectiveTM,
        PutObjectiveAM,
        PutObjectiveCM,
        DeclineObjective,
        ArchiveObjective,
        DeleteObjective,
        AcceptObjective,
        AchieveObjective,
        PostDevelopmentObjective,
        PostDevelopmentObjectiveCM,
        PostAssignmentObjective,
        PostAssignmentObjectiveAM,
        AddAssignmentObjectiveComment,

        GetAllProjectsForManager,
        GetAllAssignments,
        GetAssignmentsInCommon,
        GetAllAssignmentsByUserId,
        GetAssignmentsInCommonByUserId,
        GetAllAssignmentsByProjectId,
        GetAssignment,
        PostAssignment,
        PutAssignment,
        PutAssignmentProject,

        ListNotifications,
        ReadNotification,
        GetNbUnReadNotifications,
        MarkAllAsRead,

        GetContents,
        AttachContent,
        DeleteContent,

        GetLanguagesSettings,
        PutLanguagesSettings,

        GetExternalJobs,
        GetExternalNews,

        GetSearch,
        GetSearchAutoComplete,
        GetSaved,
        SavePlaylistObject,
        UnsavePlaylistObject,
        SavePlaylist,
        UnSavePlaylist,
        PostPlaylist,
        PutPlaylist,
        RatePlaylist,
        DeletePlaylist,
        AttachToPlaylist,
        GetPlaylistNotAttach,
        GetPlaylistAttachToObjective,
        DetachObjectFromPlaylist,
        DetachPlaylistFromObjective,
        DetachPlaylistObjectFromObjective,
        AttachContentToObjective,
        RecommendPlaylist,
        RecommendPlaylistObject,
        GetPlaylistObject,

        FaqReadQuestion,
        FaqGetQuestion,
        FaqSearch,

        GetRolesDetails,
        GetCountries,

        /// <summary>
        /// Some operations appear under two names, such as DeleteObjective and
        /// DeleteDevelopmentObjective, or PostAssignment and CreateAssignment. Each is a distinct
        /// member, so changing how one is handled leaves the other untouched.
        /// </summary>
        DeleteDevelopmentObjective,
        GetDevelopmentObjective,
        AddDevelopmentObjective,
        EditDevelopmentObjectiveStatus,
        AchieveConfirmationObjective,
        AchievementConfirmationObjective,
        GetAttachedObjective,
        UpdateObjective,
        AttachFeedbackToObjective,
        ValidateDevelopmentObjective,
        GetObjectiveComments,
        AddObjectiveComments,

        GetHrMessage,
        GetNewsDetail,
        GetNews,
        GetInternalNews,
        GetInternalNewsDetail,

        CheckInNotification,
        CreateAssignment,
        UpdateAssignment,
        GetProjects,
        GetProject,
        EditProject,
        DeleteProject,
        GetProjectObjectivesByUserId,
        DeclineAssignmentObjective,
        AcceptAssignmentObjective,
        AchieveAssignmentObjective,
        AchievementAssignmentObjective,
        AddProjectObjective,
        UpdateProjectObjective,
        GetAssignmentObjectiveByObjectiveId,
        DeleteAssignmentObjective,
        AddAssignmentObjective,
        AddAssessment,
        GetNotificationsSettings,
        PutNotificationsSettings,
        GetAssignmentUsers,
        GetAssignmentsByManager,

        GetNotifications,
        PutNotifications,

        GetDevelopmentAnalytics,
        GetMyDevelopmentAnalytics,
        GetFeedbackAnalytics,
        GetMyFeedbackAnalytics,
        GetAssignmentAnalytics,
        GetSavedDocumentsAnalytics,
        GetLearningsAnalytics,

        GetSavedDocuments,
        DeleteSavedDocuments,

        GetLearning,
        GetLearningPlaylists,
        GetLearningByPlaylistId,
        PostLearningsPlaylistsRating,
        PutLearningsPlaylistsRating,
        DeleteLearningsPlaylistsRating,
        PostLearnings,
        PutLearnings,
        DeleteLearnings,

        GetRecommendationsByHR,
        GetRecommendationsByManager,
        GetHighlightedRecommendations,

        GetContentsAttachments,

        LoginAsUser,
        LoginAsPeopleManager,
        LoginAsAssignmentManager,
        /// <summary>
        /// The forMe and status parts of these names are not parameters. Each combination is a
        /// separate member and so a separate key for the HTTP calls.
        /// </summary>
        GetFeedbackSent_forMeTrueStatusPending,
        GetFeedbackSent_forMeTrueStatusDeclined,
        GetFeedbackSent_forMeFalseStatusPending,
        GetFeedbackSent_forMeFalseStatusDeclined,
        GetFeedbackSent_forMeFalseStatusApproved,

        /// <summary>
        /// The push notification members come last, so members added after GetPushNotifications
        /// leave every existing value unchanged.
        /// </summary>
        RegisterPushNotifications,
        UpdatePredefinedPushNotifications,
        UpdateCustomPushNotifications,
        GetPushNotifications
    }
}
