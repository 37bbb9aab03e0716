using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Home
{
    /// <summary>The FAQ search (it runs 700 ms after the last keystroke).</summary>
    [Collection("Device")]
    public class FaqTests
    {
        public FaqTests(Api.BackendFixture fixture) => fixture.Use(this);

        /// <summary>A search shows the matching questions and their count, a tap the answer. An empty search empties the
        /// list and says there is no result: the code
        /// searches only terms of two characters or more.</summary>
        [Fact]
        public void ASearchShowsQuestionsATapTheAnswerAndAnEmptySearchEmptiesTheList()
        {
            var device = AppSession.SignIn();
            device.Tap("containerSearch");
            device.Type("edt_enter_keyword", "how");
            device.Wait(1);
            Assert.Equal(new[] { "How do I add a development objective?", "How do I request a check-in?" }, HomeTests.Shown(device, "txtQuestion"));
            Assert.Contains("#tv_result_count \"2 results\"", device.Screen());

            device.Tap("txtQuestion", 2);
            Assert.Contains("#faq_details_answer \"Open your profile and tap Check-in; your manager answers the request.\"", device.Screen());

            device.Back();
            device.Type("edt_enter_keyword", "");
            device.Wait(1);
            Assert.DoesNotContain("#txtQuestion", device.Screen());
            Assert.Contains("#tv_result_count \"No results\"", device.Screen());
        }
    }
}
