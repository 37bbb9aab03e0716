using System.Linq;
using AndroidHost;
using ValvoZo.Api;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Home
{
    /// <summary>cmartin's notifications (data.json: five unread, two of them his own).</summary>
    [Collection("Device")]
    public class NotificationTests
    {
        private readonly Backend _backend;

        public NotificationTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        /// <summary>The list (its unread count shown again on a second visit) and its filter by kind; a tap reads one
        /// and opens it, and the unread count drops when the list comes back; mark all as read marks the kind filtered
        /// on.</summary>
        [Fact]
        public void NotificationsFilterReadOneAndMarkAllAsRead()
        {
            var device = AppSession.SignIn();
            device.Tap("containerNotification");
            device.Tap("containerHome");
            device.Tap("containerNotification");
            Assert.Equal(7, HomeTests.Shown(device, "item_notification_content_tv").Length);
            Assert.Contains("#tv_notification_filter_number \"5\"", device.Screen());

            device.Tap("cl_notification_filter_container");
            device.Tap("Me");
            Assert.Equal("Léa Petit asks for your feedback.", HomeTests.Shown(device, "item_notification_content_tv").First());
            Assert.Contains("#tv_notification_filter_number \"2\"", device.Screen());

            device.Tap("item_notification_content_tv");
            Assert.Contains("#tv_feedback_detail_my_content_description \"Could you tell me how my specifications read?\"", device.Screen());
            Assert.True(Notification(3).Read);

            device.Back();
            Assert.Contains("#tv_notification_filter_number \"4\"", device.Screen());
            Assert.Contains("#notificationNumber \"4\"", device.Screen());

            device.Tap("cl_notification_filter_container");
            device.Tap("Direct team");
            device.Tap("tv_notification_read_all");
            Assert.True(new[] { 2, 4, 6 }.All(id => Notification(id).Read));
            Assert.False(Notification(1).Read);
            Assert.DoesNotContain("#tv_notification_filter_number", device.Screen());
            Assert.Contains("#notificationNumber \"1\"", device.Screen());
        }

        private NotificationRecord Notification(long id) => _backend.Store.Notifications.Single(n => n.Id == id);
    }

    [Collection("Device")]
    public class NotificationBadgeTests
    {
        public NotificationBadgeTests(Api.BackendFixture fixture) => fixture.Use(this);

        /// <summary>After mark all as read, the badge the main screen shows again on its return stays empty.</summary>
        [Fact]
        public void TheBadgeStaysEmptyAfterMarkAllAsRead()
        {
            var device = AppSession.SignIn();
            device.Tap("containerNotification");
            device.Tap("tv_notification_read_all");
            device.Tap("containerHome");
            device.Tap("roundedNewsTitle");
            device.Back();
            Assert.DoesNotContain("#notificationNumber", device.Screen());
        }
    }
}
