using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Assignment;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Request.Assignment;
using ValvoZo.Shared.Entities.Request.Feedback;
using ValvoZo.Shared.Model.Enum;
using Xunit;

namespace ValvoZo.Tests.Api
{
    /// <summary>Issue 4: feedback, assignments, projects and assignment assessments.</summary>
    public class WorkTests : ApiTest
    {
        public WorkTests(BackendFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task FeedbackRequestIsAnsweredByItsProvider()
        {
            var marc = (await SignIn("mdurand")).Feedbacks;
            var claire = (await SignIn("cmartin")).Feedbacks;
            await marc.Request(new FeedbackRequest { SenderId = new List<decimal> { 1 }, Emails = new List<string> { "paul@client.example" }, Content = "How was my demo?" });

            var asked = (await claire.List(FeedbackEnum.AboutOther)).Result.Single(f => f.Status == FeedbackStatusEnum.Pending && f.Receiver.Id == 4);
            Assert.NotNull((await marc.LastRequest(1, 4)).Date);
            await claire.Accept(new ReplyToFeedbackRequest { FeedbackId = asked.Id, Content = "Clear and short." });

            var aboutMarc = (await marc.List(FeedbackEnum.AboutMe)).Result;
            Assert.Equal((FeedbackStatusEnum.Accepted, "Clear and short."), (aboutMarc.Single(f => f.Id == asked.Id).Status, (await marc.Get(asked.Id)).ResponseText));
            Assert.Contains(aboutMarc, f => f.Type == FeedbackTypeEnum.ExternalFeedback && f.ExternalMail == "paul@client.example");
            Assert.Contains((await claire.List(FeedbackEnum.AboutMyTeam)).Result, f => f.Id == asked.Id);
            Assert.Equal(CallStatusEnum.Error, (await claire.Decline(new ReplyToFeedbackRequest { FeedbackId = asked.Id, Content = "Too late" })).State);
        }

        [Fact]
        public async Task DeclinedAndSpontaneousFeedbackReachTheReceiver()
        {
            var claire = (await SignIn("cmartin")).Feedbacks;
            var lea = (await SignIn("lpetit")).Feedbacks;
            await claire.Decline(new ReplyToFeedbackRequest { FeedbackId = 4, Content = "Not my topic" });
            await claire.GiveSpontaneous(new FeedbackRequest { SenderId = new List<decimal> { 1 }, ReceiverId = 3, Content = "Great workshop" });

            var aboutLea = (await lea.List(FeedbackEnum.AboutMe)).Result;
            Assert.Equal("Not my topic", aboutLea.Single(f => f.Status == FeedbackStatusEnum.Declined).ResponseText);
            Assert.Contains(aboutLea, f => f.Status == FeedbackStatusEnum.Accepted && f.ResponseText == "Great workshop" && f.RequestedBy == null);
            Assert.Equal(3, (await claire.List(FeedbackEnum.AboutMe, 3)).Result.Count);
            Assert.Equal(CallStatusEnum.Error, (await lea.Get(999)).State);
        }

        [Fact]
        public async Task AssignmentsAreListedAddedAndChanged()
        {
            var client = await SignIn("cmartin");
            var assignments = client.Assignments;
            Assert.Equal(new long[] { 1, 4 }, (await assignments.List()).Result.Select(a => a.Id));
            Assert.Equal(new long[] { 2 }, (await assignments.List(5)).Result.Select(a => a.Id));
            Assert.Equal(new long[] { 4 }, (await assignments.ListInCommon(new AssignmentInCommonRequest { RequestMadeToUserIds = new List<decimal> { 3 } })).Result.Select(a => a.Id));
            Assert.Equal(new long[] { 2 }, (await assignments.ListInCommonByUserId(new AssignmentInCommonRequest { UserId = 5, RequestMadeToUserIds = new List<decimal> { 1 } })).Result.Select(a => a.Id));

            await assignments.Post(new AssignmentRequest { ProjectId = "PRJ010", ManagerGlobalId = 2, AssignmentRole = "Architect", StartDate = new DateTime(2026, 12, 1), EndDate = new DateTime(2027, 9, 30) });
            await assignments.Put(new AssignmentRequest { Id = 4, ProjectId = "PRJ002", ManagerGlobalId = 2, AssignmentRole = "Lead consultant", StartDate = new DateTime(2025, 9, 1), EndDate = new DateTime(2026, 3, 31) });

            var mine = (await assignments.List()).Result;
            Assert.Equal((AssignmentStatusEnum.OnGoing, "Bernard"), (mine.Single(a => a.Project.Id == "PRJ010").Status, mine.Single(a => a.Project.Id == "PRJ010").Manager.LastName));
            Assert.Equal("Lead consultant", mine.Single(a => a.Id == 4).CurrentRole);
            Assert.Equal(CallStatusEnum.Error, (await assignments.Post(new AssignmentRequest { ProjectId = "NOPE", ManagerGlobalId = 2 })).State);
        }

        [Fact]
        public async Task ProjectsAreSearchedByPageAndRenamed()
        {
            var client = await SignIn("cmartin");
            Assert.Equal(new[] { "PRJ010" }, (await client.Projects.List("prj", new PaginationRequest { PageSize = 2, PageIndex = 2 })).Result.Select(p => p.Id));
            var managed = (await client.Projects.ListManager()).Result;
            Assert.Equal(("PRJ001", "PRJ002"), (managed[AssignmentStatusEnum.OnGoing].Single().Id, managed[AssignmentStatusEnum.Finished].Single().Id));

            client.Session.ProjectId = "PRJ002";
            client.Session.ProjectName = "Borealis portal";
            Assert.Equal(new long[] { 3, 4 }, (await client.Assignments.GetByProject()).Result.Select(a => a.Id).OrderBy(id => id));
            await client.Assignments.PutProjectCode("PRJ020");
            Assert.Equal("PRJ020", (await client.Assignments.Get(3)).Project.Id);
            Assert.Equal(CallStatusEnum.Error, (await client.Assignments.PutProjectCode("PRJ001")).State);
        }

        [Fact]
        public async Task AssignmentAssessmentIsAnsweredRequestedAndDeclined()
        {
            var sofia = await SignIn("srossi");
            var claire = await SignIn("cmartin");
            claire.Session.AssignmentIdForUser = 2;
            await claire.Assessments.PostToAssignment(new AssessmentAssignmentRequest { Id = 1, Content = "Reliable pipelines" });
            await sofia.Assessments.RequestAssessment(new AssessmentAssignmentRequest { Content = "And the data model?" }, 2);
            var requested = (await claire.Assignments.Get(2)).Assessments.Single(a => a.Status == AssessmentStatusEnum.ASSESS_STA_REQUESTED);

            await claire.Assessments.DeclineAssessment(new AssessmentAssignmentRequest { Id = requested.Id, Content = "Covered above" });

            var assessments = (await sofia.Assignments.Get(2)).Assessments;
            Assert.Equal(new[] { AssessmentStatusEnum.ASSESS_STA_RECEIVED, AssessmentStatusEnum.ASSESS_STA_DECLINED }, assessments.Select(a => a.Status));
            Assert.Equal("Reliable pipelines", assessments[0].Content);
            Assert.Equal(CallStatusEnum.Error, (await claire.Assessments.DeclineAssessment(new AssessmentAssignmentRequest { Id = requested.Id })).State);
        }
    }
}
