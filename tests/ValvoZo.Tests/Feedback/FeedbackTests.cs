using System;
using System.Linq;
using AndroidHost;
using ValvoZo.Api;
using ValvoZo.Shared.Utils.Cache;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Feedback
{
    /// <summary>The feedback screens, driven as cmartin drives them, against the backend stand-in.</summary>
    [Collection("Device")]
    public class FeedbackTests
    {
        private readonly Backend _backend;

        public FeedbackTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        private static Device OpenFeedbackList(string login = "cmartin")
        {
            var device = AppSession.SignIn(login);
            device.Tap("containerAccount");
            device.Tap("feedback_container");
            return device;
        }

        /// <summary>Received, pending (collapsed to the first until "See more") and declined feedbacks about
        /// me, re-sorted by the chosen order; a tap opens the detail. Back from a detail, an open section shows its rows
        /// (srossi's declined one, which her about-me tab does not have).</summary>
        [Fact]
        public void FeedbackListShowsMyFeedbacksSortedAndOpensTheDetail()
        {
            _backend.Store.Feedbacks.Add(new FeedbackRecord { Id = 70, Status = "ACCEPTED", Type = "FEEDBACK_FROM_INTERNAL", ResponseText = "Sharp planning on Borealis.", SenderId = 5, ReceiverId = 1, DateCreation = new DateTime(2026, 9, 1), DateResponse = new DateTime(2026, 9, 1) });
            var device = OpenFeedbackList();
            var screen = device.Screen();
            Assert.DoesNotContain("Any feedback on my workshop facilitation?", screen);
            Assert.Contains("\"I did not attend enough of them.\"", screen);
            Assert.Matches("(?s)Sharp planning.*Clear agenda", screen);

            device.Tap("feedback_pending_view_more");
            Assert.Matches("(?s)How did our collaboration go\\?.*Any feedback on my workshop facilitation\\?", device.Screen());
            device.Tap("cl_component_top_header_more_container");
            device.Tap("popup_filter_team_member");
            Assert.Matches("(?s)Clear agenda.*Sharp planning", device.Screen());

            device.Tap("Clear agenda and a confident presentation.");
            Assert.Contains("#component_feedback_detail_about_me", screen = device.Screen());
            Assert.Contains("\"How did the Atlas kick-off go?\"", screen);

            device = OpenFeedbackList("srossi");
            device.Tap("account_header_holder_title", 2);
            device.Tap("We did not work together enough.");
            device.Back();
            device.Tap("account_header_holder_title", 2);
            Assert.Contains("\"We did not work together enough.\"", device.Screen());
        }

        /// <summary>Giving the answer to a pending request moves it to the sent list (whose header still folds
        /// it); declining asks for a reason first, the confirm staying disabled while the reason is blank, and the lists
        /// rebuilt after it show with their sections open.</summary>
        [Fact]
        public void PendingRequestIsAcceptedOrDeclinedWithAReason()
        {
            var feedback = _backend.Store.Feedbacks.Single(f => f.Id == 4);
            var declined = new FeedbackRecord { Id = 71, Status = "PENDING", Type = "FEEDBACK_FROM_INTERNAL", RequestText = "Was the data dictionary clear?", SenderId = 1, ReceiverId = 5, RequestedById = 5, DateCreation = new DateTime(2026, 12, 1) };
            _backend.Store.Feedbacks.Add(declined);
            var device = OpenFeedbackList();
            device.Tap("account_header_holder_title", 2);

            device.Tap("bt_row_feedback_give");
            Assert.False(device.Tap("sendButton"));
            device.Type("contentEditText", "Clear and well structured");
            device.Tap("sendButton");
            Assert.Equal(("ACCEPTED", "Clear and well structured"), (feedback.Status, feedback.ResponseText));
            var screen = device.Screen();
            Assert.Matches("(?s)\"Sent\".*\"Clear and well structured\"", screen);
            Assert.DoesNotContain("Could you tell me how my specifications read?", screen);
            device.Tap("feedback_list_one_header");
            Assert.DoesNotContain("Clear and well structured", device.Screen());

            device.Tap("bt_row_feedback_decline");
            Assert.False(device.Tap("DeclineButton"));
            device.Type("DeclineEditText", "   ");
            Assert.False(device.Tap("DeclineButton"));
            device.Type("DeclineEditText", "Not my topic");
            Assert.True(device.Tap("DeclineButton"));
            Assert.Equal(("DECLINED", "Not my topic"), (declined.Status, declined.ResponseText));
            Assert.Contains("\"Not my topic\"", device.Screen());
            Assert.Contains("\"Clear and well structured\"", device.Screen());
        }

        /// <summary>One request to two colleagues picked in the suggestion field, one about a report (picked
        /// among the managed people, on a project the report shares with the colleague), then spontaneous feedback to a
        /// colleague; each send stays disabled until its form is complete.</summary>
        [Fact]
        public void FeedbackIsRequestedFromTwoColleaguesAndGivenToOne()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerFeedbacks");
            if (device.Screen().Contains("#bt_feedback_disclaimer"))
            {
                device.Tap("bt_feedback_disclaimer");
            }
            var before = _backend.Store.Feedbacks.Count;

            device.Type("et_component_edittext_with_suggestion_search", "Pet");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            device.Tap("cl_feedback_request_made_to_user_add_people");
            device.Type("et_component_edittext_with_suggestion_search", "Dur");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            Assert.False(device.Tap("btn_feedback_request_submit"));
            device.Type("et_feedback_request_content", "How was my demo?");
            device.Tap("btn_feedback_request_submit");
            var sent = _backend.Store.Feedbacks.Skip(before).ToList();
            Assert.Equal(new long?[] { 3, 4 }, sent.Select(f => f.SenderId).OrderBy(id => id));
            Assert.All(sent, f => Assert.Equal(("PENDING", "How was my demo?", 1L, (long?)1), (f.Status, f.RequestText, f.ReceiverId, f.RequestedById)));

            // Between two fields, the wait lets the search timer of the field just cleared run out (as it does for a person).
            device.Wait(1);
            device.Type("et_component_edittext_with_suggestion_search", "Ber");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            device.Wait(1);
            device.Type("et_component_edittext_with_suggestion_search", "Pet");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            device.Tap("spinner");
            device.Tap("Borealis portal (Business analyst)");
            device.Type("et_feedback_request_content", "How is Léa doing?");
            device.Tap("btn_feedback_request_submit");
            var about = _backend.Store.Feedbacks.Last();
            Assert.Equal(("How is Léa doing?", (long?)2, 3L, (long?)1, (long?)3), (about.RequestText, about.SenderId, about.ReceiverId, about.RequestedById, about.AssignmentId));

            device.Tap("constraintlayout_requestfeedback_menu_give");
            device.Type("et_component_edittext_with_suggestion_search", "Ros");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            Assert.False(device.Tap("FeedbackSendButton"));
            device.Type("EditTextFeedbackProject", "Great data work");
            device.Tap("FeedbackSendButton");
            var given = _backend.Store.Feedbacks.Last();
            Assert.Equal(("ACCEPTED", "Great data work", (long?)1, 5L, (long?)null), (given.Status, given.ResponseText, given.SenderId, given.ReceiverId, given.RequestedById));
        }

        /// <summary>The last request's date is that of the one colleague left: Léa's date goes with her, and Sofia has
        /// none.</summary>
        [Fact]
        public void LastRequestDateFollowsTheOneColleagueLeft()
        {
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerFeedbacks");
            device.Type("et_component_edittext_with_suggestion_search", "Pet");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            Assert.Contains("#tv_feedback_request_last_request_date \"Last request made on Nov 28, 2026\"", device.Screen());
            device.Tap("cl_feedback_request_made_to_user_add_people");
            device.Type("et_component_edittext_with_suggestion_search", "Ros");
            device.Wait(1);
            device.Tap("suggestion_item_user_name");
            device.Tap("feedbackRequestMadeRemoveContainer", 1);
            Assert.DoesNotContain("#tv_feedback_request_last_request_date", device.Screen());
        }

        /// <summary>The disclaimer shows once per sign-in until it is accepted with "remember".</summary>
        [Fact]
        public void DisclaimerShowsUntilAcceptedWithRemember()
        {
            CacheHelper.Persistent.Delete<bool>(CacheKeys.DISCLAIMER_VIEWED);
            var device = AppSession.SignIn("cmartin");
            device.Tap("containerFeedbacks");
            device.Tap("bt_feedback_disclaimer");
            Assert.DoesNotContain("#bt_feedback_disclaimer", device.Screen());
            device.Tap("imageview_requestfeedback_cross");
            device.Tap("containerFeedbacks");
            Assert.DoesNotContain("#bt_feedback_disclaimer", device.Screen());

            device = AppSession.SignIn("cmartin");
            device.Tap("containerFeedbacks");
            device.Tap("cb_feedback_disclaimer");
            device.Tap("bt_feedback_disclaimer");
            device = AppSession.SignIn("cmartin");
            device.Tap("containerFeedbacks");
            Assert.DoesNotContain("#bt_feedback_disclaimer", device.Screen());
            CacheHelper.Persistent.Delete<bool>(CacheKeys.DISCLAIMER_VIEWED);
        }

        /// <summary>An objective attached through the content-link screen shows on the feedback's detail, and
        /// is gone once its link is removed there; attaching a feedback to an objective lists only the feedbacks not
        /// attached to it yet.</summary>
        [Fact]
        public void ObjectiveAttachedThroughContentLinkShowsOnTheDetail()
        {
            var device = OpenFeedbackList();
            device.Tap("Clear agenda and a confident presentation.");
            Assert.DoesNotContain("Learn Kotlin", device.Screen());
            device.Tap("cl_feedback_detail_objectives_attach_container");
            Assert.False(device.Tap("cl_content_link_confirm"));
            device.Tap("Learn Kotlin");
            device.Tap("cl_content_link_confirm");

            var screen = device.Screen();
            Assert.Contains("#component_feedback_detail_about_me", screen);
            Assert.Contains("#feedbackObjectiveTitle \"Learn Kotlin\"", screen);
            Assert.Contains(_backend.Store.Links, l => l.FeedbackId == 1 && l.ObjectiveId == 2);

            device.Tap("Learn Kotlin");
            device.Tap("cl_delete_period");
            Assert.DoesNotContain("Learn Kotlin", device.Screen());
            Assert.DoesNotContain(_backend.Store.Links, l => l.FeedbackId == 1 && l.ObjectiveId == 2);

            device.Tap("development_container");
            device.Tap("Improve public speaking");
            device.Tap("feedback_button_container");
            device.Tap("cl_objective_detail_feedback_attach_container");
            screen = device.Screen();
            Assert.Contains("#tv_account_feedback_received_feedback_content \"I did not attend enough of them.\"", screen);
            Assert.DoesNotContain("Clear agenda and a confident presentation.", screen);
        }
    }
}
