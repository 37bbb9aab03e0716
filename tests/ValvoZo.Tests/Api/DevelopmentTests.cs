using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Assessment;
using ValvoZo.Shared.Entities.Enum.Content;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Request.CheckIn;
using ValvoZo.Shared.Entities.Request.Content;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Entities.Request.TargetRole;
using ValvoZo.Shared.Model.Enum;
using Xunit;

namespace ValvoZo.Tests.Api
{
    /// <summary>Issue 4: objectives, content, analytics, check-ins, target roles and values.</summary>
    public class DevelopmentTests : ApiTest
    {
        public DevelopmentTests(BackendFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task ObjectiveGoesFromRequestToDoneThroughTheManager()
        {
            var lea = (await SignIn("lpetit")).Objectives;
            var claire = (await SignIn("cmartin")).Objectives;
            await lea.PostDevelopment(new DevelopmentObjectiveRequest { ObjectiveId = 1, UserId = 1, Title = "Learn SQL", CategoryId = 0, DateDue = new DateTime(2027, 5, 1) });
            var created = (await lea.Get()).Result.Single(o => o.Title == "Learn SQL");
            Assert.Equal((ObjectiveStatus.WaitingApproval, ObjectiveCategoryEnum.None, ObjectiveTypeEnum.DevelopmentPersonnalized), (created.Status, created.Category.CategoryEnum, created.Type));

            await claire.Accept(created.Id);
            await lea.Done(new ActionObjectiveRequest { ObjectiveId = created.Id, Content = "Course passed" });
            Assert.Equal(ObjectiveStatus.WaitingAchievement, (await claire.Get(created.Id)).Status);
            await claire.Accept(created.Id);

            var done = (await claire.GetByUserId(3)).Result.Single(o => o.Id == created.Id);
            Assert.Equal(ObjectiveStatus.Achieved, done.Status);
            Assert.NotNull(done.DoneDate);
            Assert.Equal(CallStatusEnum.Error, (await lea.Undo(created.Id)).State);
            Assert.Equal(CallStatusEnum.Error, (await lea.Get(999)).State);
        }

        [Fact]
        public async Task DeclinedObjectiveCarriesItsReason()
        {
            var claire = await SignIn("cmartin");

            await claire.Objectives.Decline(new ActionObjectiveRequest { ObjectiveId = 11, Content = "No budget this year" });

            Assert.Equal(ObjectiveStatus.Deleted, (await claire.Objectives.Get(11)).Status);
            var reason = (await claire.Content.List(ContentTypeEnum.objective, 11, AttachmentTypeEnum.Comment)).CommentList.Single();
            Assert.Equal(("No budget this year", ObjectiveCommentStatusEnum.DECLINE_FOR_NEW), (reason.Content, reason.Status));
            Assert.Equal(CallStatusEnum.Error, (await claire.Objectives.Decline(new ActionObjectiveRequest { ObjectiveId = 11, Content = "Again" })).State);
        }

        [Fact]
        public async Task OwnersEditAndDeleteWaitForTheManager()
        {
            var lea = (await SignIn("lpetit")).Objectives;
            var claire = (await SignIn("cmartin")).Objectives;
            await lea.PutTM(new DevelopmentObjectiveRequest { ObjectiveId = 12, Title = "Facilitate workshops", CategoryId = 3, DateDue = new DateTime(2027, 2, 1) });
            var edited = await claire.Get(12);
            Assert.Equal((ObjectiveStatus.ApprovedEdit, ObjectiveCategoryEnum.Leadership, new DateTime(2027, 2, 1)), (edited.Status, edited.NewCategory.CategoryEnum, edited.NewDueDate));
            await claire.Accept(12);
            var accepted = await lea.Get(12);
            Assert.Equal((ObjectiveStatus.Approved, ObjectiveCategoryEnum.Leadership, new DateTime(2027, 2, 1)), (accepted.Status, accepted.Category.CategoryEnum, accepted.DueDate));

            await lea.Delete(12);
            Assert.Equal(ObjectiveStatus.ApprovedDelete, (await lea.Get(12)).Status);
            await claire.Accept(12);
            await lea.Archive(12);
            Assert.Equal(ObjectiveStatus.Archived, (await lea.Get(12)).Status);
        }

        [Fact]
        public async Task ManagersAddAndCommentObjectivesOfTheirTeams()
        {
            var client = await SignIn("cmartin");
            var objectives = client.Objectives;
            await objectives.PostDevelopmentCM(new DevelopmentObjectiveRequest { ObjectiveId = 1, UserId = 4, Title = "Pair on code reviews", CategoryId = 4, DateDue = new DateTime(2027, 3, 1) });
            await objectives.PostAssignmentAM(new AssignmentObjectiveRequest { ObjectiveId = 1, UserId = 5, AssignmentId = 2, Title = "Tune the loads", DateDue = new DateTime(2027, 1, 15) });
            await objectives.PostCommentAM(new ActionObjectiveRequest { ObjectiveId = 16, Content = "Start with the nightly load" });

            Assert.Equal(ObjectiveStatus.Approved, (await objectives.GetByUserId(4)).Result.Single(o => o.Title == "Pair on code reviews").Status);
            var assignment = await client.Assignments.Get(2);
            Assert.Equal(new[] { "Atlas migration" }, assignment.Objectives.Where(o => o.Title == "Tune the loads").Select(o => o.AssignmentName));
            Assert.Equal("Start with the nightly load", (await client.Content.List(ContentTypeEnum.objective, 16, AttachmentTypeEnum.Comment)).CommentList.Single().Content);
            Assert.Equal(CallStatusEnum.Error, (await objectives.PostAssignmentAM(new AssignmentObjectiveRequest { AssignmentId = 99, Title = "Nowhere" })).State);
        }

        [Fact]
        public async Task ObjectiveListsAreSplitByKind()
        {
            var client = await SignIn("cmartin");
            client.Session.CurrentUserDirectTeam = await client.Users.GetUser(3);

            Assert.Equal(new long[] { 9 }, (await client.Objectives.GetBusinessObjectives()).Result.Select(o => o.Id));
            Assert.Equal(new long[] { 13 }, (await client.Objectives.GetBusinessObjectivesByUserId()).Result.Select(o => o.Id));
            Assert.Equal(8, (await client.Objectives.Get()).Result.Count);
            Assert.Equal((long)0, (await client.Objectives.GetCategories()).Result.Single(c => c.CategoryEnum == ObjectiveCategoryEnum.None).Id);
        }

        [Fact]
        public async Task FeedbackIsLinkedToObjectivesAndUnlinked()
        {
            var client = await SignIn("cmartin");
            Assert.Equal(new long[] { 11, 14 }, (await client.Objectives.GetNotAttach(6, ObjectiveAttachTypeEnum.Feedback)).Result.Select(o => o.Id));
            Assert.Equal(new long[] { 4 }, (await client.Feedbacks.ListNotAttach(12)).Result.Select(f => f.Id));

            await client.Content.Attach(new ContentRequest { AnchorId = 6, AnchorType = "feedback", ObjectToAttachId = new List<long> { 11 }, ObjectToAttachType = "objective" });
            Assert.Equal(new long[] { 6 }, (await client.Content.List(ContentTypeEnum.objective, 11, AttachmentTypeEnum.Feedback)).FeedbackList.Select(f => f.Id));
            await client.Content.Delete(ContentTypeEnum.feedback, 6, "FEED_REL_OBJ_TYPE_OBJFEED", 11);
            Assert.Empty((await client.Content.List(ContentTypeEnum.objective, 11, AttachmentTypeEnum.Feedback)).FeedbackList);
            Assert.Equal(CallStatusEnum.Error, (await client.Content.Delete(ContentTypeEnum.feedback, 6, "FEED_REL_OBJ_TYPE_OBJFEED", 11)).State);
        }

        [Fact]
        public async Task AnalyticsAreCountedFromTheStore()
        {
            var client = await SignIn("cmartin");
            var mine = await client.Analytics.GetMyAnalyticsDevelopment();
            Assert.Equal((6, 1, 2, 4), (mine.CountObjectives, mine.CountObjectivesDone, mine.Predefined, mine.Personalized));
            var feedback = await client.Analytics.GetMyAnalyticsFeedback();
            Assert.Equal((1, 1, 5, 1, 1L), (feedback.Received, feedback.Given, feedback.Requested, feedback.RequestsReceivedPending, feedback.LastFeedback.Id));

            await client.Objectives.Achieve(new ActionObjectiveRequest { ObjectiveId = 15, Content = "Suite automated" });

            var marc = await client.Analytics.GetAnalyticsDevelopment(4);
            Assert.Equal((1, 1), (marc.CountObjectives, marc.CountObjectivesDone));
            Assert.Equal(CallStatusEnum.Error, (await client.Analytics.GetAnalyticsFeedback(99)).State);
        }

        [Fact]
        public async Task CheckInIsAnsweredByTheManager()
        {
            var lea = await SignIn("lpetit");
            var claire = await SignIn("cmartin");
            claire.Session.DirectTeamUserId = 3;

            Assert.Equal(CallStatusEnum.Error, (await lea.CheckIns.SendCheckInRequest(new CheckInRequest { Message = "Another one?" })).State);
            await claire.CheckIns.ApproveCheckIn();
            await lea.CheckIns.SendCheckInRequest(new CheckInRequest { Message = "Year-end review?" });
            await claire.CheckIns.DeclineCheckIn(new CheckInRequest { Message = "After the holidays" });
            Assert.Equal(CallStatusEnum.Error, (await claire.CheckIns.ApproveCheckIn()).State);
            await lea.CheckIns.SendCheckInRequest(new CheckInRequest { Message = "In January then?" });
            await lea.CheckIns.CancelCheckin((await lea.Users.Get()).CheckIn.Id);

            var statuses = (await claire.CheckIns.ListByUser()).Result.Select(c => c.Status);
            Assert.Equal(new[] { CheckInStatusEnum.ACCEPTED, CheckInStatusEnum.DECLINED, CheckInStatusEnum.CANCELED }, statuses);
            Assert.Equal(statuses, (await lea.CheckIns.List()).Result.Select(c => c.Status));
        }

        [Fact]
        public async Task TargetRoleIsChosenThenApprovedOrDeclined()
        {
            var marc = await SignIn("mdurand");
            var claire = await SignIn("cmartin");
            Assert.Equal(new[] { 2, 1 }, (await marc.TargetRoles.GetTargetRole()).Result.Select(f => f.TargetRoles.Count));
            marc.Session.TargetRoleId = 1;
            Assert.Equal(2, (await marc.TargetRoles.GetTargetRole(1)).Objectives.Count);

            await marc.TargetRoles.SelectTargetRole();
            await claire.TargetRoles.ApproveTargetRole(4);
            await marc.Users.GetDemandsTargetRoles();
            Assert.Equal((1, TargetRoleStatusEnum.Accepted), (marc.Session.CurrentUser.TargetRole.Single().Id, marc.Session.CurrentUser.TargetRole.Single().Status));
            claire.Session.CurrentUserDirectTeam = await claire.Users.GetUser(3);
            claire.Session.TargetRoleId = 2;
            Assert.Equal(TargetRoleStatusEnum.Pending, (await claire.TargetRoles.GetTargetRoleForUser(2)).Status);

            await claire.TargetRoles.DeclineTargetRole(new TargetRoleReplyRequest { UserId = 3, Content = "Next year" });
            Assert.Equal(TargetRoleStatusEnum.Declined, (await claire.Users.GetUser(3)).TargetRole.Single().Status);
            Assert.Equal(CallStatusEnum.Error, (await claire.TargetRoles.ApproveTargetRole(3)).State);
        }

        [Fact]
        public async Task ValueIsGivenEditedThenPublishedToTheReport()
        {
            var claire = await SignIn("cmartin");
            var marc = await SignIn("mdurand");
            claire.Session.DirectTeamUserId = 4;
            var values = claire.Assessments;
            Assert.Equal(3, (await values.GetValuesOptions()).Result.Count);
            Assert.Equal(AssessmentPeriodStatus.PERIOD_STA_OPENED, (await values.GetCurrentPeriod()).Status);

            await values.PostToUser(new AssessmentUserRequest { ReceiverId = 4, Content = "Good progress", Elements = new AssessmentUserElementsRequest { Value = 2 } });
            var posted = (await values.ListByUserId()).Result.Single(v => v.Content == "Good progress");
            Assert.Equal(AssessmentStatusEnum.ASSESS_STA_TO_PUBLISH, posted.Status);
            Assert.Empty((await marc.Assessments.ListByUser()).Result);
            await values.EditToUser(new AssessmentUserRequest { Id = posted.Id, ReceiverId = 4, Content = "Very good progress", Elements = new AssessmentUserElementsRequest { Value = 3, Options = new List<AssessementOptionRequest> { new AssessementOptionRequest { Id = 1, Duration = 6 } } } });
            await values.PublishValue(posted.Id);

            var published = (AssessmentUser)(await marc.Assessments.ListByUser()).Result.Single();
            Assert.Equal((AssessmentValueEnum.Exceptional, 6), (published.Value.Value, published.Options.Single().PeriodDue.Single().MonthsToAdd));
            Assert.Equal(CallStatusEnum.Error, (await values.PostToUser(new AssessmentUserRequest { ReceiverId = 99, Content = "Nobody" })).State);
        }
    }
}
