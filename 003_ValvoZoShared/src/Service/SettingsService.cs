/*
 * Reads and writes notification and language settings over HTTP. Each getter fetches a response,
 * builds the model with ServiceHelper.PrepareModel and maps the settings in only when State is 0.
 * Each setter sends one PUT and returns a bare Model holding the outcome. Unlike the other
 * services here, the methods are public members, callable on the class itself as well as through
 * ISettingsService.
 */
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Entities.Request.Settings;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.Notification;
using ValvoZo.Shared.Entities.Response.Settings;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service
{
    using Model = ValvoZo.Shared.Entities.Model.Model;

    public class SettingsService : ISettingsService
    {
        private readonly IHttpService _httpService;
        private readonly ISession _session;

        public SettingsService(IHttpService httpService, ISession session)
        {
            _httpService = httpService;
            _session = session;
        }

        /// <summary>
        /// One call changes one setting: the subject, section and format enums together identify
        /// it, and isActive switches it on or off.
        /// </summary>
        public async Task<Model> PutNotificationSettings(
            NotificationSettingSubjectEnum subject, 
            NotificationSettingSectionEnum section, 
            NotificationSettingFormatEnum format, 
            bool isActive)
        {
            NotificationSettingRequest body = new NotificationSettingRequest()
            {
                Subject = subject,
                Section = section,
                Format = format,
                IsActive = isActive
            };

            // The PUT is awaited inside the PrepareModel call, so the model is built only after
            // the response arrives. Nothing beyond what PrepareModel reads is copied from the
            // response.
            return ServiceHelper.PrepareModel<Model>(
                await _httpService.PutAsync<Response, NotificationSettingRequest>(ApisEnum.PutNotificationsSettings, body));
        }

        public async Task<SettingsNotificationList> GetNotificationsSettings()
        {
            NotificationSettingsResponse response = 
                await _httpService.GetAsync<NotificationSettingsResponse>(ApisEnum.GetNotificationsSettings);

            var notificationSettings = ServiceHelper.PrepareModel<SettingsNotificationList>(response);

            // A non-zero State returns the list model without any settings filled in.
            if (notificationSettings.State == 0)
            {
                Mapping.MapToSettingsNotification(notificationSettings, response);
            }

            return notificationSettings;
        }

        public async Task<Model> PutLanguageSettings(string languageCode)
        {
            // The language code is forwarded unchanged as the PUT argument.
            return ServiceHelper.PrepareModel<Model>(
                await _httpService.PutAsync<Response>(ApisEnum.PutLanguagesSettings, languageCode));
        }

        public async Task<LanguageSettingsList> GetLanguageSettings()
        {
            LanguageSettingsListResponse response =
                await _httpService.GetAsync<LanguageSettingsListResponse>(ApisEnum.GetLanguagesSettings);

            var settingsList = ServiceHelper.PrepareModel<LanguageSettingsList>(response);

            if (settingsList.State == 0)
            {
                // Runs only for State 0, copying the available language settings into the prepared
                // list.
                Mapping.MapToLanguageSettingsList(settingsList, response);
            }

            return settingsList;
        }
    }
}
