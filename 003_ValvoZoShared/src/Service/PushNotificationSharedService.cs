/*
 * Sends push-notification settings to the server: it registers a device token, saves a custom or
 * predefined silence interval, and reads the available intervals. Each write wraps its arguments
 * in a request object, sends it through IHttpService and reduces the reply to a plain Model with
 * ServiceHelper.PrepareModel. Get reads the interval list and maps it into the model only when
 * PrepareModel reports Success.
 */
namespace ValvoZo.Shared.Service
{
    using System.Threading.Tasks;
    using ValvoZo.Shared.Entities.Model;
    using ValvoZo.Shared.Entities.Model.Settings;
    using ValvoZo.Shared.Entities.Request.PushNotification;
    using ValvoZo.Shared.Entities.Response.PushNotification;
    using ValvoZo.Shared.Model.Enum;
    using ValvoZo.Shared.Service.Interface;
    using ValvoZo.Shared.Utils;
    using ValvoZo.Shared.Utils.Helpers;

    public class PushNotificationSharedService : IPushNotificationSharedService
    {
        private readonly IHttpService _httpService;

        public PushNotificationSharedService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <summary>
        /// This is implemented explicitly, so callers need an IPushNotificationSharedService
        /// reference; the token is posted as given.
        /// </summary>
        async Task<Model> IPushNotificationSharedService.Register(string Token)
        {
            var request = new PushNotificationRegisterRequest
            {
                Token = Token
            };
            return ServiceHelper.PrepareModel<Model>(await _httpService.PostAsync<Entities.Response.Response, PushNotificationRegisterRequest>(ApisEnum.RegisterPushNotifications, request));
        }

        /// <summary>
        /// Both dates are nullable and are forwarded unchanged, together with isChecked, in a PUT
        /// body.
        /// </summary>
        async Task<Model> IPushNotificationSharedService.UpdateCustom(bool isChecked, System.DateTime? startDate, System.DateTime? endDate)
        {
            var request = new PushNotificationCustomRequest
            {
                IsChecked = isChecked,
                StartDate = startDate,
                EndDate = endDate
            };
            return ServiceHelper.PrepareModel<Model>(await _httpService.PutAsync<Entities.Response.Response, PushNotificationCustomRequest>(ApisEnum.UpdateCustomPushNotifications, request));
        }

        /// <summary>
        /// Only the chosen interval id is sent, in a PUT body.
        /// </summary>
        async Task<Model> IPushNotificationSharedService.UpdatePredefined(int idPushInterval)
        {
            var request = new PushNotificationPredefinedRequest
            {
                IdPushInterval = idPushInterval
            };
            return ServiceHelper.PrepareModel<Model>(await _httpService.PutAsync<Entities.Response.Response, PushNotificationPredefinedRequest>(ApisEnum.UpdatePredefinedPushNotifications, request));
        }

        async Task<SettingsPushNotificationIntervalList> IPushNotificationSharedService.Get()
        {
            // GetAsync takes no extra argument here, unlike the FaqService calls, which pass a
            // session value.
            var response = await _httpService.GetAsync<PushNotificationIntervalListResponse>(ApisEnum.GetPushNotifications);
            var model = ServiceHelper.PrepareModel<SettingsPushNotificationIntervalList>(response);

            // For any state other than Success, the model is returned without its interval list
            // mapped.
            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToPushNotificationInterval(model, response);
            }
            return model;
        }
    }
}
