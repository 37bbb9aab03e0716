/*
 * A notification with destination, description, category, status, content, creation date, an
 * optional linked object id, author, an actionable flag and two message fields.
 */
namespace ValvoZo.Shared.Entities.Response.Notification
{
    using System;

    using ValvoZo.Shared.Entities.Response.User;

    public class NotificationResponse : Response
    {
        public long Id { get; set; }

        public string Destination { get; set; }

        public string Description { get; set; }

        public string Category { get; set; }

        public string Status { get; set; }

        public string Content { get; set; }

        public DateTime DateCreation { get; set; }
        /// <summary>
        /// IdObject is nullable, so a notification without a linked object deserializes with null
        /// here.
        /// </summary>
        public long? IdObject { get; set; }
        public UserResponse Author { get; set; }
        public bool Actionnable { get; set; }
        public string ContentMessage1 { get; set; }
        public string ContentMessage2 { get; set; }
    }
}
