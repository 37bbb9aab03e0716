using System.Linq;
using ValvoZo.Api;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Assignments
{
    /// <summary>EditAssignmentDialog: the assignment manager gives a project's assignments the code
    /// of another project, picked through the suggestion field. Its own class: it moves the seed's assignments.</summary>
    [Collection("Device")]
    public class ProjectCodeTests
    {
        private readonly Backend _backend;

        public ProjectCodeTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        [Fact]
        public void TheProjectsAssignmentsTakeThePickedProjectCode()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerAccount");
            device.Tap("assignmentTeamContainer");
            device.Tap("assignment_team_project_holder_name");
            device.Tap("settingsBtnContainer");
            Assert.False(device.Tap("saveButton"));
            device.Type("et_component_edittext_with_suggestion_search", "Cob");
            device.Wait(1);
            device.Tap("PRJ010");
            device.Tap("saveButton");

            Assert.Contains("#projectCode \"PRJ010\"", device.Screen());
            Assert.Equal(new[] { "PRJ010", "PRJ010" }, _backend.Store.Assignments.Where(a => a.Id <= 2).Select(a => a.ProjectId));
        }
    }
}
