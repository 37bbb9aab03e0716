/*
 * Declares asynchronous settings calls: reading and updating notification settings, and reading
 * and setting the language by code.
 */
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Settings;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service.Interface
{
    public interface ISettingsService
    {
        Task<SettingsNotificationList> GetNotificationsSettings();
        /// <summary>
        /// A single notification setting is picked by the subject, section and format enums, and
        /// isActive switches that one combination on or off.
        /// </summary>
        Task<ValvoZo.Shared.Entities.Model.Model> PutNotificationSettings(NotificationSettingSubjectEnum setting, NotificationSettingSectionEnum section, NotificationSettingFormatEnum type, bool isActive);
        Task<ValvoZo.Shared.Entities.Model.Model> PutLanguageSettings(string languageCode);
        Task<LanguageSettingsList> GetLanguageSettings();
    }
}
