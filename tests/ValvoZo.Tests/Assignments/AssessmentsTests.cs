using System.Linq;
using AndroidHost;
using ValvoZo.Api;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Assignments
{
    /// <summary>Assessments on an assignment's detail, and an assessment's own detail.</summary>
    [Collection("Device")]
    public class AssessmentsTests
    {
        private readonly Backend _backend;

        public AssessmentsTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        /// <summary>The signed-in user's assignment (from the account tab), or the n-th member of the n-th project of
        /// the assignment team, on its assessment tab.</summary>
        private static Device OpenAssessments(string login, int project = 0, int member = 0)
        {
            var device = AppSession.SignIn(login);
            device.Tap("containerAccount");
            if (project == 0)
            {
                device.Tap("assignment_container");
                device.Tap("item_assignments_name_tv");
            }
            else
            {
                device.Tap("assignmentTeamContainer");
                device.Tap("assignment_team_project_holder_name", project);
                device.Tap("assignment_team_people_holder_name", member);
            }
            device.Tap("assessment_tab_container");
            return device;
        }

        /// <summary>Claire asks Hugo, her assignment manager, for an assessment; Hugo declines it, and can't before
        /// he gives a reason.</summary>
        [Fact]
        public void ARequestShowsAsSentThenItsManagerDeclinesItWithAReason()
        {
            var claire = OpenAssessments("cmartin");
            claire.Tap("tv_project_detail_assessment_button_request_assessment");
            claire.Type("et_text", "Please assess my release train work.");
            claire.Tap("btn_request");
            Assert.Matches("#tv_project_detail_assessment_waiting_sent_to \"Request sent to\"[\\s\\S]*\"Hugo Bernard\"[\\s\\S]*\"Please assess my release train work.\"", claire.Screen());

            var hugo = OpenAssessments("hbernard", 1, 2);
            hugo.Tap("bt_project_detail_assessment_waiting_decline");
            Assert.False(hugo.Tap("bt_component_basic_dialog_with_et_validate"));
            hugo.Type("et_component_basic_dialog_with_et_content", "Too soon after the last one.");
            hugo.Tap("bt_component_basic_dialog_with_et_validate");
            var screen = hugo.Screen();
            Assert.DoesNotContain("#bt_project_detail_assessment_waiting_decline", screen);
            Assert.Matches("#rv_project_detail_assessment_declined[\\s\\S]*\"Too soon after the last one.\"", screen);
            Assert.Equal("ASSESS_STA_DECLINED", _backend.Store.AssignmentAssessments.Single(a => a.RequestContent == "Please assess my release train work.").Status);
        }

        /// <summary>Sofia's request to Claire, answered from the assignment team: the request gives way to the received
        /// assessment and to the button for a spontaneous one.</summary>
        [Fact]
        public void TheManagerGivesTheRequestedAssessment()
        {
            var device = OpenAssessments("cmartin", 1, 1);
            Assert.Contains("\"Could you assess my work on the pipeline?\"", device.Screen());
            device.Tap("bt_project_detail_assessment_waiting_accept");
            device.Type("et_component_basic_dialog_with_et_content", "Solid pipeline work.");
            device.Tap("bt_component_basic_dialog_with_et_validate");
            var screen = device.Screen();
            Assert.DoesNotContain("Could you assess my work on the pipeline?", screen);
            Assert.Matches("#bt_project_detail_assessment_button_give_spontaneous[\\s\\S]*#rv_project_detail_assessment_received[\\s\\S]*\"Solid pipeline work.\"", screen);
            var given = _backend.Store.AssignmentAssessments.Single(a => a.Id == 1);
            Assert.Equal(("ASSESS_STA_RECEIVED", "Solid pipeline work."), (given.Status, given.Content));
        }

        /// <summary>Received by me: the assessor's answer. Given by me (declined, from the assignment team): my answer
        /// under the request. My report's (from the direct team): the request by her and my answer, titled with her
        /// name.</summary>
        [Fact]
        public void AnAssessmentShowsItsContentForMeForAnotherAndForMyTeam()
        {
            var device = OpenAssessments("cmartin");
            device.Tap("item_assignment_project_assessment_description_tv");
            Assert.Matches("#componentAssessmentDetailAboutMe[\\s\\S]*\"Assessments\"[\\s\\S]*\"Hugo Bernard\"[\\s\\S]*\"Strong delivery and client trust.\"", device.Screen());

            device.Tap("assignmentTeamContainer");
            device.Tap("assignment_team_project_holder_name", 2);
            device.Tap("assignment_team_people_holder_name");
            device.Tap("assessment_tab_container");
            device.Tap("item_assignment_project_assessment_description_tv");
            Assert.Matches("#componentAssessmentDetailAboutOther[\\s\\S]*\"Léa Petit\"[\\s\\S]*\"Assessment given\"[\\s\\S]*\"Already covered in the values.\"[\\s\\S]*\"Declined\"[\\s\\S]*\"Assessment for the end of Borealis\\?\"", device.Screen());

            device.Tap("directTeamContainer");
            device.Tap("directTeamManagedPersonName");
            device.Tap("cl_my_account_menu_assignments");
            device.Tap("item_assignments_name_tv");
            device.Tap("assessment_tab_container");
            device.Tap("item_assignment_project_assessment_description_tv");
            Assert.Matches("#componentAssessmentDetailAboutMe[\\s\\S]*\"Léa Petit\"[\\s\\S]*\"Requested by Léa Petit\"[\\s\\S]*\"Me\"[\\s\\S]*\"Already covered in the values.\"", device.Screen());
        }
    }
}
