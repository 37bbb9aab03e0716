using System;
using System.Globalization;
using System.Linq;
using Android.Widget;
using AndroidHost;
using ValvoZo.Api;
using ValvoZo.Droid;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Development
{
    /// <summary>Development (objectives, values, check-ins), objective detail and business objectives,
    /// driven from the main screen's account tab. Each test works on records no other test here changes.</summary>
    [Collection("Device")]
    public class DevelopmentScreenTests
    {
        /// <summary>
        /// The backend's Store object. The backend changes its records in place, so a record
        /// fetched here still shows later changes the app makes.
        /// </summary>
        private readonly Store _store;

        /// <summary>
        /// Use reloads the store from data.json only when a different test class ran last. Tests in
        /// this class therefore see each other's changes, which is why each test keeps to its own
        /// records.
        /// </summary>
        public DevelopmentScreenTests(Api.BackendFixture fixture) => _store = fixture.Use(this).Store;

        /// <summary>
        /// Defaults to cmartin. Other logins open that user's own page, as srossi's does below.
        /// </summary>
        private static Device OpenDevelopment(string login = "cmartin")
        {
            var device = AppSession.SignIn(login);
            device.Tap("containerAccount");
            device.Tap("development_container");
            return device;
        }

        /// <summary>Claire's development page about her first report, Léa Petit (direct team).</summary>
        private static Device OpenLeaDevelopment()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerAccount");
            device.Tap("directTeamContainer");
            // The index picks which of the rows sharing this view id is tapped. The report-side
            // tests use 2 to reach the second report.
            device.Tap("directTeamManagedPersonName", 1);
            device.Tap("cl_my_account_menu_development");
            return device;
        }

        /// <summary>No add-value button on my own values: adding one is my manager's.</summary>
        [Fact]
        public void ShowsMyObjectivesByStatusMyValuesAndMyCheckIns()
        {
            var device = OpenDevelopment();
            var screen = device.Screen();
            Assert.Contains("\"Learn Kotlin\"", screen);
            // (?s) lets "." match across lines, so the pattern checks the order of the status
            // sections and their objectives in the dump, not just that they are there.
            Assert.Matches("(?s)\"To do\".*\"Improve public speaking\".*\"Done\".*\"Lead a design review\".*"
                + "\"Past objectives\".*\"Migrate the build to the cloud\"", screen);

            // The header titles are the page's tabs. By the texts asserted here, index 2 shows the
            // values and index 3 the check-ins.
            device.Tap("account_header_holder_title", 2);
            screen = device.Screen();
            Assert.Contains("\"Atlas started on time thanks to Claire.\"", screen);
            Assert.DoesNotContain("#bt_account_development_assessment_add_value", screen);
            device.Tap("account_header_holder_title", 3);
            screen = device.Screen();
            Assert.Contains("\"Check-in before the year-end review?\"", screen);
            Assert.Contains("\"Mid-year check-in?\"", screen);
        }

        /// <summary>Create stays disabled while the name is empty; the due date is the last day of the month picked.
        /// Deleting it from its detail deletes it; deleting it again archives it. The reload after it is created opens
        /// the to-do section collapsed before, its arrow turned back, and hides the deleted section, collapsed and
        /// emptied meanwhile.</summary>
        [Fact]
        public void AddedObjectiveWaitsForApprovalAndCanBeEdited()
        {
            var device = OpenDevelopment();
            // Collapses the to-do section. The next assertion confirms its row is hidden before
            // the objective is created.
            device.Tap("todoContainer");
            Assert.DoesNotContain("\"Improve public speaking\"", device.Screen());
            device.Tap("deleteContainer");
            // Changed behind the app's back, which empties the deleted section. Only the reload
            // after Create can see this, which is how the test shows that the reload hides an
            // empty section.
            _store.Objectives.Single(o => o.Title == "Learn Italian").Status = "OBJ_STA_REF_PAST_OBJECTIVES";
            device.Tap("addObjectiveButton");
            // Tap returns false when the view is disabled, so this checks that Create is off while
            // the name is empty.
            Assert.False(device.Tap("button_add_development_objective_dialog_create"));
            device.Type("et_add_development_objective_dialog_name", "Learn Rust");
            device.Type("et_add_development_objective_dialog_objective_description", "Write a CLI in Rust.");
            device.Tap("spinner_add_development_objective_dialog_category");
            device.Tap("Technical");
            // The picker lists months as "MMM yyyy" in en-US. Picking a month that has 30 days
            // should store day 30 as the due date, and February of a leap year day 29, as the
            // lastDay check below computes.
            var month = DateTime.Today.AddMonths(3);
            device.Tap("spinner_add_development_objective_dialog_date");
            device.Tap(month.ToString("MMM yyyy", CultureInfo.GetCultureInfo("en-US")));
            device.Tap("button_add_development_objective_dialog_create");
            var screen = device.Screen();
            Assert.Contains("#tv_toast \"Objective saved.\"", screen);
            Assert.Contains("\"Improve public speaking\"", screen);
            // Rotation is not in the text dump, so the arrow is read from the live ImageView
            // through the generated resource id. -90 is the angle this test expects once the arrow
            // is turned back.
            Assert.Equal(-90f, device.CurrentActivity.FindViewById<ImageView>(Resource.Id.todoExpandImage).Rotation);
            Assert.DoesNotContain("#deletedRecyclerView", screen);

            var added = _store.Objectives.Single(o => o.Title == "Learn Rust");
            var lastDay = new DateTime(month.Year, month.Month, DateTime.DaysInMonth(month.Year, month.Month));
            // CategoryId 4 comes from picking "Technical". The cast on DueDate fails if the
            // backend stored no date.
            Assert.Equal(("OBJ_STA_REF_WAIT_APPROVAL", 4, lastDay), (added.Status, added.CategoryId, (DateTime)added.DueDate));
            // Pending objectives are folded behind "See more", so that list is opened before the
            // new objective can be tapped by its name.
            device.Tap("seeMorePending");
            device.Tap("Learn Rust");
            Assert.Contains("#tv_waiting_for_approval_component_text \"Waiting for a response\"", device.Screen());

            device.Tap("button_more");
            device.Tap("cl_edit_period");
            // Emptying the name must disable Create again in the edit dialog, as it does on
            // creation.
            device.Type("et_add_development_objective_dialog_name", "");
            Assert.False(device.Tap("button_add_development_objective_dialog_create"));
            device.Type("et_add_development_objective_dialog_name", "Learn Rust and Go");
            device.Tap("button_add_development_objective_dialog_create");
            Assert.Contains("#objective_name \"Learn Rust and Go\"", device.Screen());
            Assert.Equal("Learn Rust and Go", added.Title);

            device.Tap("button_more");
            device.Tap("cl_delete_period");
            // The first delete keeps the objective visible as deleted, and its done button turns
            // into Resubmit. The second delete below archives it.
            Assert.Contains("#done_button_text \"Resubmit\"", device.Screen());
            Assert.Equal("OBJ_STA_REF_DELETED", added.Status);
            device.Tap("button_more");
            device.Tap("cl_delete_period");
            Assert.Contains("#tv_toast \"Objective archived.\"", device.Screen());
            Assert.Equal("OBJ_STA_REF_PAST_OBJECTIVES", added.Status);
        }

        /// <summary>The owner's done (with its reason) waits for the manager's decision; undoing it from the detail
        /// brings the objective back to approved.</summary>
        [Fact]
        public void MyObjectiveDoneWithAReasonWaitsForMyManager()
        {
            var device = OpenDevelopment("srossi");
            device.Tap("development_entryskill_holder_doneButton");
            // The reason dialog's validate button stays disabled until text is typed.
            Assert.False(device.Tap("bt_component_basic_dialog_with_et_validate"));
            device.Type("et_component_basic_dialog_with_et_content", "Two pipelines moved to streams.");
            device.Tap("bt_component_basic_dialog_with_et_validate");

            Assert.Equal("OBJ_STA_REF_WAIT_ACHIEVEMENT", _store.Objectives.Single(o => o.Id == 18).Status);
            // The reason is stored as a comment on objective 18, apart from the status change.
            Assert.Contains(_store.Comments, c => c.ObjectiveId == 18 && c.Content == "Two pipelines moved to streams.");
            Assert.Matches("(?s)#pendingObjectivesContainer.*\"Pending decision\".*\"Learn stream processing\"", device.Screen());

            device.Tap("Learn stream processing");
            // On the detail, the same button undoes the completion that is still pending.
            device.Tap("done_button_container");
            Assert.Contains("#done_button_text \"Done\"", device.Screen());
            Assert.Equal("OBJ_STA_REF_APPROVED", _store.Objectives.Single(o => o.Id == 18).Status);
        }

        /// <summary>Marked done from its detail, a goal the manager adds shows the done banner of the comment the backend
        /// adds.</summary>
        [Fact]
        public void ObjectiveMarkedDoneFromItsDetailShowsTheDoneBanner()
        {
            var device = OpenLeaDevelopment();
            device.Tap("addObjectiveButton");
            device.Type("et_add_development_objective_dialog_name", "Present the Borealis demo");
            device.Tap("button_add_development_objective_dialog_create");
            device.Tap("Present the Borealis demo");
            // The banner is absent before completion. It appears only from the comment the backend
            // adds once the objective is marked done.
            Assert.DoesNotContain("#tv_objective_detail_comment_status", device.Screen());
            device.Tap("done_button_container");
            device.Tap("confirmButton");
            Assert.Contains("#tv_objective_detail_comment_status \"Objective done\"", device.Screen());
        }

        /// <summary>A manager marks a report's objective done (it is done at once) and declines one with a reason; a
        /// personalised objective done leaves out of the report's development figure, which counts the predefined ones.
        /// On the second report, the manager accepts an asked completion and adds a goal, approved at once.</summary>
        [Fact]
        public void ManagerMarksDoneAndDeclinesWithAReason()
        {
            var device = OpenLeaDevelopment();
            // On a report's page, the first row's done button is confirmed in a dialog and the
            // objective is achieved at once, with no waiting state.
            device.Tap("development_entryskill_holder_doneButton");
            device.Tap("confirmButton");
            Assert.Equal("OBJ_STA_REF_ACHIEVED", _store.Objectives.Single(o => o.Id == 12).Status);
            Assert.Matches("(?s)#doneTitle \"Done\".*\"Facilitate workshops\"", device.Screen());

            device.Tap("development_entryskill_holder_declineButton");
            Assert.False(device.Tap("bt_component_basic_dialog_with_et_validate"));
            device.Type("et_component_basic_dialog_with_et_content", "Too broad for now.");
            device.Tap("bt_component_basic_dialog_with_et_validate");
            // A manager's decline deletes the objective outright, and the reason comment carries
            // DECLINE_FOR_NEW.
            Assert.Equal("OBJ_STA_REF_DELETED", _store.Objectives.Single(o => o.Id == 11).Status);
            Assert.Contains(_store.Comments, c => c.ObjectiveId == 11 && c.Content == "Too broad for now." && c.Status == ObjectiveCommentStatusEnum.DECLINE_FOR_NEW);
            Assert.Matches("(?s)#deletedTitle \"Deleted\".*\"Get a cloud certification\"", device.Screen());
            device.Back();
            // One step back is the report's account menu. Its development figure reads 0 of 0, so
            // neither the personalised objective marked done nor the declined one is counted.
            Assert.Contains("#tv_my_account_menu_development_goals_description \"0 out of 0 have been achieved\"", device.Screen());

            device.Back();
            // A second Back returns to the direct team, where index 2 opens the other report.
            device.Tap("directTeamManagedPersonName", 2);
            device.Tap("cl_my_account_menu_development");
            // Accepting the completion the report asked for turns it straight to achieved.
            device.Tap("development_entryskill_holder_acceptButton");
            Assert.Equal("OBJ_STA_REF_ACHIEVED", _store.Objectives.Single(o => o.Id == 15).Status);
            Assert.Matches("(?s)#doneTitle \"Done\".*\"Learn test automation\"", device.Screen());
            device.Tap("addObjectiveButton");
            device.Type("et_add_development_objective_dialog_name", "Review pull requests");
            device.Tap("button_add_development_objective_dialog_create");
            Assert.Matches("(?s)#todoTitle \"To do\".*\"Review pull requests\"", device.Screen());
            var added = _store.Objectives.Single(o => o.Title == "Review pull requests");
            // OwnerId is a long, so the literal is 4L. A goal added by the manager is approved at
            // once instead of waiting for approval.
            Assert.Equal((4L, "OBJ_STA_REF_APPROVED"), (added.OwnerId, added.Status));
        }

        /// <summary>
        /// The detail is opened by tapping the objective's title. Its comments and feedbacks are
        /// separate tabs. Sending a comment raises the counter from one to two and stores it
        /// against objective 1.
        /// </summary>
        [Fact]
        public void ObjectiveDetailShowsCommentsAndFeedbacksAndSendsAComment()
        {
            var device = OpenDevelopment();
            device.Tap("Improve public speaking");
            Assert.Contains("\"Good idea, start with a short talk.\"", device.Screen());
            device.Tap("feedback_button_container");
            Assert.Contains("\"Clear agenda and a confident presentation.\"", device.Screen());

            device.Tap("comment_button_container");
            device.Type("et_comment", "First talk booked for March.");
            device.Tap("bt_send_comment");
            var screen = device.Screen();
            Assert.Contains("#comment_button_text \"2 comments\"", screen);
            Assert.Contains("\"First talk booked for March.\"", screen);
            Assert.Contains(_store.Comments, c => c.ObjectiveId == 1 && c.Content == "First talk booked for March.");
        }

        /// <summary>A rated value needs its rating before Add is enabled; the option keeps the period picked. The second
        /// report's new value is edited, then published.</summary>
        [Fact]
        public void AddedValueWithAnOptionAndPeriodShowsInTheValues()
        {
            var device = OpenLeaDevelopment();
            device.Tap("account_header_holder_title", 2);
            device.Tap("bt_account_development_assessment_add_value");
            device.Type("et_comment_dialog_text", "Strong second semester.");
            // Add stays disabled until a rating is picked, even with the text filled in.
            Assert.False(device.Tap("btn_add"));
            device.Tap("cl_good");
            // Picks the option row at index 2. The period picker then sets its duration to 6, the
            // figure stored on the value's single option.
            device.Tap("developmentAddValueOptionTitle", 2);
            device.Tap("addValueContentContainer");
            device.Tap("6");
            device.Tap("btn_add");

            Assert.Matches("\"Good\"\\s+TextView #development_assessment_holder_content \"Strong second semester.\"\\s+"
                + "RecyclerView #development_assessment_holder_options_list\\s+ConstraintLayout\\s+TextView #developmentValueOptionTitle \"Training advised\"", device.Screen());
            var value = _store.Values.Single(v => v.Content == "Strong second semester.");
            // Value is an enum, cast to int. Rating "Good" is stored as 2, and ReceiverId 3 is the
            // report whose page this is.
            Assert.Equal((3L, 2, 2L, 6), (value.ReceiverId, (int)value.Value, value.Options.Single().Id, value.Options.Single().Duration));

            // Two steps back lead from the values tab to the direct team list.
            device.Back();
            device.Back();
            _store.Values.Single(v => v.Id == 4).AssessDate = DateTime.Now; // only this year's values can be edited
            device.Tap("directTeamManagedPersonName", 2);
            device.Tap("cl_my_account_menu_development");
            device.Tap("account_header_holder_title", 2);
            // The existing value shows its rating line ("Needs attention") before it is edited.
            Assert.Matches("\"New decision\"\\s+ConstraintLayout #development_assessment_holder_rating_layout\\s+ImageView .*\\s+"
                + "TextView #development_assessment_holder_rating_text \"Needs attention\"", device.Screen());
            device.Tap("development_assessment_holder_edit_button");
            device.Type("et_comment_dialog_text", "Closes tasks on time now.");
            device.Tap("cl_good");
            device.Tap("btn_add");
            var edited = _store.Values.Single(v => v.Id == 4);
            // Editing leaves the value at ASSESS_STA_TO_PUBLISH. The edit button then reads
            // "Published", and tapping it publishes.
            Assert.Equal((2, "Closes tasks on time now.", "ASSESS_STA_TO_PUBLISH"), ((int)edited.Value, edited.Content, edited.Status));
            Assert.Contains("#development_assessment_holder_edit_button \"Published\"", device.Screen());
            device.Tap("development_assessment_holder_edit_button");
            Assert.Equal("ASSESS_STA_PUBLISHED", edited.Status);
            Assert.Contains("#tv_toast \"Value published.\"", device.Screen());
        }

        /// <summary>A cancelled check-in leaves the lists and the ask button is back.</summary>
        [Fact]
        public void AskedCheckInIsPendingUntilCancelled()
        {
            var device = OpenDevelopment();
            device.Tap("account_header_holder_title", 3);
            // Asking for a check-in opens a dialog. Once it is sent, the ask button is hidden
            // while the request waits.
            device.Tap("button_account_development_checkin_add");
            device.Type("et_checkin_dialog_detail", "Quick sync on my goals?");
            device.Tap("button_checkin_dialog_send");
            var screen = device.Screen();
            Assert.Matches("(?s)\"Waiting for a response\".*\"Quick sync on my goals\\?\"", screen);
            Assert.DoesNotContain("#button_account_development_checkin_add", screen);
            Assert.Equal(CheckInStatusEnum.WAITING, _store.CheckIns.Single(c => c.Message == "Quick sync on my goals?").Status);

            // Going through the home tab reloads the account tab, where the pending check-in shows
            // with its cancel button.
            device.Tap("containerHome");
            device.Tap("containerAccount");
            device.Tap("check_in_requested_cancel_button");
            device.Tap("development_container");
            device.Tap("account_header_holder_title", 3);
            screen = device.Screen();
            Assert.DoesNotContain("Quick sync on my goals?", screen);
            Assert.Contains("#button_account_development_checkin_add", screen);
            // Cancelling keeps the record in the store and marks it CANCELED, so the lists leave
            // it out.
            Assert.Equal(CheckInStatusEnum.CANCELED, _store.CheckIns.Single(c => c.Message == "Quick sync on my goals?").Status);
        }

        /// <summary>A development notification with no objective, sent to an assignment team, opens the development page
        /// loaded.</summary>
        [Fact]
        public void AssignmentTeamDevelopmentNotificationOpensTheLoadedPage()
        {
            // Added before sign-in so that the notification list, loaded after it, includes this
            // record addressed to user 1.
            _store.Notifications.Add(new NotificationRecord { Id = 10, RecipientId = 1, Destination = "ASSIGNMENT_TEAM", Category = "DEVELOPMENT",
                Type = "DEFAULT_MESS_DEV_NONACTIONNABLE_PUBLISHED", Description = "Hugo Bernard published a value.", AuthorId = 2, Date = DateTime.Today });
            var device = AppSession.SignIn();
            device.Tap("containerNotification");
            // A notification row is tapped by its description text.
            device.Tap("Hugo Bernard published a value.");
            var screen = device.Screen();
            // The failure text must be absent, and the page must show one of the user's
            // objectives.
            Assert.DoesNotContain("Loading page failed", screen);
            Assert.Contains("\"Improve public speaking\"", screen);
        }

        /// <summary>Only the business objectives show: the empty status sections stay hidden.</summary>
        [Fact]
        public void BusinessObjectivesListAndOpenOne()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerAccount");
            // Opens the business objectives page from the account tab.
            device.Tap("objectif_container");
            var screen = device.Screen();
            Assert.Contains("#development_entryskill_holder_name \"Deliver Atlas phase 1\"", screen);
            // The to-do section has no business objectives, so its container is not in the dump at
            // all.
            Assert.DoesNotContain("#todoContainer", screen);

            device.Tap("Deliver Atlas phase 1");
            screen = device.Screen();
            // The detail keeps the business objectives page title over the objective's name.
            Assert.Contains("#title_page \"Business objectives\"", screen);
            Assert.Contains("#objective_name \"Deliver Atlas phase 1\"", screen);
        }
    }
}
