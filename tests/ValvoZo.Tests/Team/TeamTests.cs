/*
 * Drives the app through the team screens of the account tab. Each test signs in again, taps views
 * by id or by shown text, and then asserts two things: the rendered screen text, and the store
 * records the app wrote through the backend. The direct team tests reach a report's account
 * through OpenReport; the assignment team and target role tests walk their own path from the
 * account tab. The tests change shared records (target roles, check-ins, objectives and comments),
 * and they check them with Single, so a second matching record makes that assertion throw.
 */
using System.Linq;
using AndroidHost;
using ValvoZo.Api;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Team
{
    /// <summary>Direct team, assignment team and target role, from the account tab.</summary>
    [Collection("Device")]
    public class TeamTests
    {
        /// <summary>
        /// The backend's in-memory records, read after a tap to check what the app saved.
        /// </summary>
        private readonly Store _store;

        /// <summary>
        /// Only the store is kept from what Use returns, since these tests set no backend flags and
        /// only read or edit records.
        /// </summary>
        public TeamTests(Api.BackendFixture fixture) => _store = fixture.Use(this).Store;

        /// <summary>
        /// Signs in as the manager, opens the direct team list, and opens the report's account;
        /// report is a display name, so the tap matches the row by its text.
        /// </summary>
        private static Device OpenReport(string manager, string report)
        {
            var device = AppSession.SignIn(manager);
            device.Tap("containerAccount");
            device.Tap("directTeamContainer");
            device.Tap(report);
            return device;
        }

        /// <summary>A report's account with the four sections, each of which opens on that report's data; a
        /// section without business objectives of the year's open kind still opens.</summary>
        [Fact]
        public void DirectTeamShowsAReportsAccountAndOpensEachSection()
        {
            var device = OpenReport("cmartin", "Léa Petit");
            Assert.Contains("#fullname \"Léa Petit\"", device.Screen());

            // Each section is left with Back before the next one is tapped, because the menu
            // entries are on the report's account, not on the section screens.
            device.Tap("cl_my_account_menu_development");
            Assert.Contains("\"Facilitate workshops\"", device.Screen());
            device.Back();
            device.Tap("cl_my_account_menu_feedbacks");
            Assert.Contains("\"Léa is precise and well organised.\"", device.Screen());
            device.Back();
            device.Tap("cl_my_account_menu_assignments");
            Assert.Contains("\"Borealis portal (Business analyst)\"", device.Screen());
            device.Back();
            // This report may have no business objectives of the year's open kind, so only the
            // header and the absence of the load error are checked, not any list content.
            device.Tap("cl_my_account_menu_business_objective");
            var screen = device.Screen();
            Assert.Contains("#tv_account_header_title \"Business objectives\"", screen);
            Assert.DoesNotContain("Loading page failed", screen);

            device.Back();
            // Returns to the direct team list so that a second report can be opened; the name
            // check shows the account screen reloads for that report.
            device.Tap("backContainer");
            device.Tap("Marc Durand");
            Assert.Contains("#fullname \"Marc Durand\"", device.Screen());
        }

        /// <summary>Approving: the pending role replaces the accepted one (both shown in the dialog) while the check-in
        /// still waits under its header, then the check-in is accepted; the report's target role then opens on the
        /// approved role.</summary>
        [Fact]
        public void ManagerApprovesAReportsTargetRoleAndCheckIn()
        {
            // Record ids 5 used below (UserId and check-in Id) are the ones this manager's
            // approvals change.
            var device = OpenReport("hbernard", "Sofia Rossi");

            device.Tap("targetRoleAcceptContainer");
            // The dialog shows the accepted role that is about to be replaced, before
            // confirmButton sends the approval.
            Assert.Contains("#oldTargetRole \"Data engineer\"", device.Screen());
            device.Tap("confirmButton");
            var screen = device.Screen();
            Assert.Contains("#currentTargetRole \"Software architect\"", screen);
            // The check-in container still waits after the role approval, so the two decisions are
            // separate requests.
            Assert.Contains("#waitingContainer", screen);
            var role = _store.UserTargetRoles.Single(t => t.UserId == 5);
            // The tuple holds the new role id and its status, so both are compared in one
            // assertion.
            Assert.Equal((1, TargetRoleStatusEnum.Accepted), (role.TargetRoleId, role.Status));

            device.Tap("checkInAcceptContainer");
            Assert.DoesNotContain("#checkinContainer", device.Screen());
            Assert.Equal(CheckInStatusEnum.ACCEPTED, _store.CheckIns.Single(c => c.Id == 5).Status);

            // Opens the report's target role screen from its current role, which must now show the
            // approved role and its objective.
            device.Tap("currentTargetRoleContainer");
            device.Tap("currentTargetRoleInformationsContainer");
            screen = device.Screen();
            Assert.Contains("#targetJobName \"Software architect\"", screen);
            Assert.Contains("#item_target_role_objective_name \"Lead a design review\"", screen);
        }

        /// <summary>Declining: neither decline goes without a reason; the declined request leaves the screen.</summary>
        [Fact]
        public void ManagerDeclinesAReportsTargetRoleAndCheckInWithAReason()
        {
            var device = OpenReport("cmartin", "Léa Petit");

            device.Tap("targetRoleDeclineContainer");
            // Tap returns false here with the reason still empty, so no decline is sent without a
            // reason.
            Assert.False(device.Tap("declineButton"));
            device.Type("reasonEditText", "Not this year");
            device.Tap("declineButton");
            var screen = device.Screen();
            Assert.DoesNotContain("#targetJobContainer", screen);
            Assert.Contains("#noTargetRoleContainer", screen);
            var role = _store.UserTargetRoles.Single(t => t.UserId == 3);
            // The decline reason typed in the dialog is stored next to the Declined status on the
            // same record.
            Assert.Equal((TargetRoleStatusEnum.Declined, "Not this year"), (role.Status, role.DeclineReason));

            device.Tap("checkInDeclineContainer");
            // Same rule for the check-in: the validate button of the text dialog gives false until
            // the content field has text.
            Assert.False(device.Tap("bt_component_basic_dialog_with_et_validate"));
            device.Type("et_component_basic_dialog_with_et_content", "Busy month");
            device.Tap("bt_component_basic_dialog_with_et_validate");
            Assert.DoesNotContain("#checkinContainer", device.Screen());
            var checkIn = _store.CheckIns.Single(c => c.Id == 1);
            Assert.Equal((CheckInStatusEnum.DECLINED, "Busy month"), (checkIn.Status, checkIn.DeclineMessage));
        }

        /// <summary>Projects, a project's people, a person's assignment detail, where the assignment manager's
        /// objective is approved at once and takes a comment.</summary>
        [Fact]
        public void AssignmentTeamOpensAProjectsPeopleThenAnAssignment()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerAccount");
            device.Tap("assignmentTeamContainer");
            Assert.Contains("#assignment_team_project_holder_name \"Borealis portal\"", device.Screen());

            // Projects and people are tapped by their shown names; the people list of this project
            // includes the signed-in user as well as the report.
            device.Tap("Atlas migration");
            Assert.Contains("#assignment_team_people_holder_name \"Claire Martin\"", device.Screen());
            device.Tap("Sofia Rossi");
            var screen = device.Screen();
            Assert.Contains("#title \"Sofia Rossi\"", screen);
            Assert.Contains("\"Industrialise the data pipeline\"", screen);

            device.Tap("cl_project_detail_objective_add_objective");
            device.Type("et_add_development_objective_dialog_name", "Automate the Atlas loads");
            device.Type("et_add_development_objective_dialog_objective_description", "Nightly runs.");
            device.Tap("button_add_development_objective_dialog_create");
            // The [\s\S]* part lets the match cross lines, so the new objective must appear after
            // the To do label.
            Assert.Matches("\"To do\"[\\s\\S]*\"Automate the Atlas loads\"", device.Screen());
            // AssignmentId 2 ties the new objective to the assignment that is open, in case
            // another objective has the same title.
            var added = _store.Objectives.Single(o => o.Title == "Automate the Atlas loads" && o.AssignmentId == 2);
            // The owner is the person of the assignment (id 5, a long), not the signed-in manager,
            // and the status is already approved without a request.
            Assert.Equal((5L, "OBJ_STA_REF_APPROVED"), (added.OwnerId, added.Status));

            device.Tap("Automate the Atlas loads");
            device.Type("et_comment", "Start with the customer tables.");
            device.Tap("bt_send_comment");
            Assert.Contains("#item_objective_feedback_description_tv \"Start with the customer tables.\"", device.Screen());
            // AuthorId 1 is the signed-in user, the same id the target role test below uses for
            // cmartin.
            Assert.Contains(_store.Comments, c => c.ObjectiveId == added.Id && c.AuthorId == 1 && c.Content == "Start with the customer tables.");
        }

        /// <summary>The chosen role, confirmed, is sent and waits for approval beside the current one.</summary>
        [Fact]
        public void ChosenTargetRoleWaitsForApproval()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerAccount");
            device.Tap("my_aim_container");
            Assert.Contains("#txtTitleTargetRole \"Software architect\"", device.Screen());

            // Engineering manager is picked from the role list by its text, and btnChooseTargetJob
            // opens the confirmation, which names it as the new role.
            device.Tap("Engineering manager");
            device.Tap("btnChooseTargetJob");
            Assert.Contains("#newTargetRole \"Engineering manager\"", device.Screen());
            device.Tap("confirmButton");
            Assert.DoesNotContain("#btnChooseTargetJob", device.Screen());
            // After confirming, the choose button is gone and a Pending record with TargetRoleId 2
            // exists beside the accepted one.
            Assert.Contains(_store.UserTargetRoles, t => t.UserId == 1 && t.TargetRoleId == 2 && t.Status == TargetRoleStatusEnum.Pending);

            device.Tap("closeButtonContainer");
            var screen = device.Screen();
            Assert.Contains("#targeted_job \"Engineering manager\"", screen);
            Assert.Contains("#target_role_waiting_for_approval", screen);
            Assert.Contains("#old_targeted_job \"Software architect\"", screen);

            // Approved meanwhile (as the backend approves it): my account, started again after the settings, drops the
            // waiting badge and the struck-out role.
            _store.UserTargetRoles.RemoveAll(t => t.UserId == 1 && t.Status == TargetRoleStatusEnum.Accepted);
            // Single needs exactly one pending record for this user. Because the accepted one was
            // removed first, Accepted is left on only this record.
            _store.UserTargetRoles.Single(t => t.UserId == 1 && t.Status == TargetRoleStatusEnum.Pending).Status = TargetRoleStatusEnum.Accepted;
            device.Tap("edit_settings");
            device.Back();
            screen = device.Screen();
            Assert.Contains("#targeted_job \"Engineering manager\"", screen);
            Assert.DoesNotContain("#target_role_waiting_for_approval", screen);
            Assert.DoesNotContain("#old_targeted_job", screen);
        }
    }
}
