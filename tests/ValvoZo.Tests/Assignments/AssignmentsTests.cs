using System;
using System.Linq;
using AndroidHost;
using ValvoZo.Api;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Assignments
{
    /// <summary>My assignments and an assignment's objectives, from the account tab.</summary>
    [Collection("Device")]
    public class AssignmentsTests
    {
        /// <summary>
        /// The Backend returned by Use, read after the UI actions to check what the app sent.
        /// </summary>
        private readonly Backend _backend;

        public AssignmentsTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        private static Device OpenMyAssignments()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerAccount");
            device.Tap("assignment_container");
            return device;
        }

        /// <summary>The suggestion fields search 700 ms after the last key; a picked project hides its field, so the
        /// manager's field is then the first one on the screen. Add stays disabled until all five fields are filled.</summary>
        [Fact]
        public void MyAssignmentsAreListedAnAddedOneShowsAndAnEditChangesIt()
        {
            var device = OpenMyAssignments();
            Assert.Contains("#item_assignments_name_tv \"Atlas migration (Tech lead)\"", device.Screen());
            Assert.Contains("#item_assignments_name_tv \"Borealis portal (Consultant)\"", device.Screen());

            // The date dialogs are reached through a field found by today's date in this
            // yyyy-MM-dd form, and the typed value replaces it.
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            device.Tap("assignments_add_assignment_button");
            // Tap returns false when its target is disabled, so this checks the form starts with
            // Create off.
            Assert.False(device.Tap("CreateButton"));
            device.Type("et_component_edittext_with_suggestion_search", "Cob");
            // One second outlasts the 700 ms search delay, so the suggestions are listed before
            // the tap.
            device.Wait(1);
            device.Tap("PRJ010");
            device.Type("et_component_edittext_with_suggestion_search", "Hug");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            device.Tap("StartDateContainer");
            device.Type(today, "2027-01-04");
            device.Tap("OK");
            device.Tap("EndDateContainer");
            device.Type(today, "2027-09-30");
            device.Tap("OK");
            // Project, manager, start and end are set, but the role is still empty, so Create must
            // stay disabled.
            Assert.False(device.Tap("CreateButton"));
            device.Type("CurrentRoleEditText", "Architect");
            device.Tap("CreateButton");
            // The list names an assignment by its project followed by the role in parentheses.
            Assert.Contains("#item_assignments_name_tv \"Cobalt analytics (Architect)\"", device.Screen());

            device.Tap("Cobalt analytics (Architect)");
            device.Tap("more_button_container");
            device.Type("CurrentRoleEditText", "Lead architect");
            device.Tap("CreateButton");
            // The grade is not entered in the form, so it comes from the backend's data.
            Assert.Contains("#sub_title \"Lead architect, Grade G7\"", device.Screen());
            // Single fails if more than one assignment carries PRJ010, which also guards against
            // the edit having created a second one.
            var added = _backend.Store.Assignments.Single(a => a.ProjectId == "PRJ010");
            Assert.Equal((1L, 2L, "Lead architect", new DateTime(2027, 1, 4), new DateTime(2027, 9, 30)),
                (added.UserId, added.ManagerId, added.CurrentRole, added.StartDate, added.EndDate));
        }

        /// <summary>The approved objective is under To do, the assessment under Received; a new objective waits for
        /// approval in the pending section.</summary>
        [Fact]
        public void AnAssignmentShowsItsObjectivesByStatusAndItsAssessmentsAndTakesANewObjective()
        {
            var device = OpenMyAssignments();
            device.Tap("Atlas migration (Tech lead)");
            var objectives = device.Screen();
            Assert.Matches("#tv_project_detail_objective_todo_title \"To do\"[\\s\\S]*\"Set up the Atlas release train\"", objectives);
            Assert.DoesNotContain("#cl_project_detail_objective_waiting_container", objectives);

            device.Tap("assessment_tab_container");
            Assert.Matches("#tv_project_detail_assessment_received_title \"Received\"[\\s\\S]*\"Strong delivery and client trust.\"", device.Screen());

            device.Tap("objective_tab_container");
            device.Tap("cl_project_detail_objective_add_objective");
            device.Type("et_add_development_objective_dialog_name", "Automate the Atlas tests");
            device.Type("et_add_development_objective_dialog_objective_description", "Cover the migration scripts.");
            device.Tap("button_add_development_objective_dialog_create");
            var after = device.Screen();
            // The regex requires the pending section to come before the To do container in the
            // dump, so it checks their order as well as their content.
            Assert.Matches("#cl_project_detail_objective_waiting_container[\\s\\S]*\"Pending decision\"[\\s\\S]*\"Automate the Atlas tests\"[\\s\\S]*#cl_project_detail_objective_todo_container", after);
            // Two counts the approved objective plus the one just added, though it is still
            // awaiting approval.
            Assert.Contains("#objective_tab \"2 Objectives\"", after);
            // Assignment id 1 is the Atlas migration opened above, so an objective with the same
            // title elsewhere is not picked up.
            Assert.Equal("OBJ_STA_REF_WAIT_APPROVAL", _backend.Store.Objectives.Single(o => o.Title == "Automate the Atlas tests" && o.AssignmentId == 1).Status);
        }
    }
}
