/*
 * Holds notifications in Result, which starts as an empty list.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.Notification
{
    public class NotificationList : Model
    {
        public List<Notification> Result { get; set; } = new List<Notification>();
    }
}
