/*
 * Wraps the notification endpoints: listing, counting unread ones, and marking one or all as read.
 * Each call goes through IHttpService, and ServiceHelper.PrepareModel turns the response into a
 * model. For the two reads, that model's State decides whether Mapping copies any payload. The two
 * write calls return the bare Model with no mapping. Every method is an explicit implementation,
 * reachable only through INotificationService.
 */
using ValvoZo.Shared.Entities.Model.Notification;
using ValvoZo.Shared.Entities.Request.Notification;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.Notification;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service
{
    using Model = ValvoZo.Shared.Entities.Model.Model;

    public class NotificationService : INotificationService
    {
        private readonly IHttpService _httpService;

        public NotificationService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        async Task<NotificationList> INotificationService.List()
        {
            var response = await _httpService.GetAsync<NotificationListResponse>(ApisEnum.ListNotifications);

            var notificationList = ServiceHelper.PrepareModel<NotificationList>(response);

            if (notificationList.State == 0)
            {
                Mapping.MapToNotificationList(notificationList, response);
            }

            return notificationList;
        }

        async Task<Model> INotificationService.Read(long notifId)
        {
            // Marks a single notification by sending its id with a fixed IdStatus of 1 in the PUT
            // body.
            var request = new NotificationRequest
            {
                Id = notifId,
                IdStatus = 1
            };

            var response = await _httpService.PutAsync<Response, NotificationRequest>(ApisEnum.ReadNotification, request);

            // Only the outcome is carried back; no notification data is mapped onto the result.
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<NotificationCount> INotificationService.GetNbUnreadNotifications()
        {
            var response = await _httpService.GetAsync<NotificationCountResponse>(ApisEnum.GetNbUnReadNotifications);

            var notificationCount = ServiceHelper.PrepareModel<NotificationCount>(response);

            // A non-zero State returns a count model with no number copied from the response.
            if (notificationCount.State == 0)
            {
                Mapping.MapToNbUnreadNotification(notificationCount, response);
            }

            return notificationCount;
        }

        async Task<Model> INotificationService.MarkAllAsRead(string type)
        {
            // The type string is forwarded unchanged as the call's argument, so its allowed values
            // are whatever the MarkAllAsRead endpoint accepts.
            var response = await _httpService.PutAsync<Response>(ApisEnum.MarkAllAsRead, type);

            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }
    }
}
