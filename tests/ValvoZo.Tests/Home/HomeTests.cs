/*
 * Home screen UI tests: each signs in through AppSession, drives the device by taps, typing and
 * keyboard actions, and asserts on the Screen() text dump, where views appear as #id followed by
 * quoted text. Shown turns that dump into the ordered texts of one id and is reused by the FAQ and
 * notification tests.
 */
using System.Linq;
using System.Text.RegularExpressions;
using AndroidHost;
using Android.Views.InputMethods;
using ValvoZo.Droid.UI.Activity.External;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Home
{
    /// <summary>The home page's news and its News / Jobs tabs, against the backend stand-in.</summary>
    [Collection("Device")]
    public class HomeTests
    {
        public HomeTests(Api.BackendFixture fixture) => fixture.Use(this);

        [Fact]
        public void HomeShowsTheNewsAndATapOpensItsDetail()
        {
            var device = AppSession.SignIn();
            Assert.Contains("#roundedNewsTitle \"Atlas goes live for the first client\"", device.Screen());

            // The second argument picks the occurrence, counting from 1, so 2 opens the second
            // news title.
            device.Tap("roundedNewsTitle", 2);
            Assert.IsType<NewsDetailActivity>(device.CurrentActivity);
            Assert.Contains("#newsDetailDescription \"The Atlas platform now runs in production.\"", device.Screen());
        }

        [Fact]
        public void NewsTabListsTheNewsAndOpensOne()
        {
            var device = AppSession.SignIn();
            // The News tab is the one open after sign-in, so its three rows are counted without a
            // tab tap.
            Assert.Equal(3, Regex.Matches(device.Screen(), "#external_news_title").Count);

            device.Tap("external_news_title", 3);
            Assert.IsType<NewsDetailActivity>(device.CurrentActivity);
            Assert.Contains("#newsDetailDescription \"Reviews run until the end of January.\"", device.Screen());
        }

        /// <summary>A search runs on the keyboard's Search key and goes into the history (newest first); the country
        /// filter narrows the list, which stays narrowed when the job's detail closes.</summary>
        [Fact]
        public void JobsTabSearchesWithHistoryFiltersByCountryAndOpensAJob()
        {
            var device = AppSession.SignIn();
            device.Tap("cl_tab_job");
            Assert.Equal(3, Regex.Matches(device.Screen(), "#external_job_name").Count);

            device.Tap("searchIcon");
            device.Type("etJobsFilter", "manager");
            // The search starts from the keyboard's Search action rather than from typing, so the
            // list only narrows after this call.
            device.Ime("etJobsFilter", ImeAction.Search);
            Assert.Equal(new[] { "Delivery manager" }, Shown(device, "external_job_name"));
            device.Tap("searchIcon");
            // Reopening the search shows the history, and First() is the latest term because the
            // history lists newest first.
            Assert.Equal("manager", Shown(device, "searched_terms_tv").First());

            device.Tap("tvCancelResearch");
            device.Tap("tvSelectedCountry");
            device.Tap("Italy");
            Assert.Equal(new[] { "Senior data engineer" }, Shown(device, "external_job_name"));
            device.Tap("external_job_name");
            Assert.IsType<JobDetailActivity>(device.CurrentActivity);
            Assert.Contains("#jobsDetailSkills \"Design and run data pipelines for our clients.\"", device.Screen());

            device.Back();
            Assert.Contains("#tvSelectedCountry \"Italy\"", device.Screen());
            Assert.Equal(new[] { "Senior data engineer" }, Shown(device, "external_job_name"));
        }

        /// <summary>A blank term starts no search: the history stays open.</summary>
        [Fact]
        public void ABlankJobSearchKeepsTheHistoryOpen()
        {
            var device = AppSession.SignIn();
            device.Tap("cl_tab_job");
            device.Tap("searchIcon");
            // Two spaces rather than an empty string, so a term made only of whitespace must also
            // count as blank.
            device.Type("etJobsFilter", "  ");
            device.Ime("etJobsFilter", ImeAction.Search);
            var screen = device.Screen();
            Assert.Contains("#llHistoryHeader", screen);
            Assert.DoesNotContain("#recyclerViewJobs", screen);
        }

        /// <summary>
        /// Collects the quoted text of every view with exactly this id, in screen order: a line
        /// like #external_job_name "Delivery manager" yields Delivery manager. The space and quote
        /// required after the id keep out longer ids that share the prefix. Views shown without
        /// quoted text are skipped, and no match gives an empty array.
        /// </summary>
        internal static string[] Shown(Device device, string id) =>
            Regex.Matches(device.Screen(), "#" + id + " \"([^\"]*)\"").Select(m => m.Groups[1].Value).ToArray();
    }
}
