/*
 * Declares asynchronous push notification calls: registering a token, setting a custom or
 * predefined interval, and reading the available intervals.
 */
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Settings;
using System;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IPushNotificationSharedService
    {
        Task<ValvoZo.Shared.Entities.Model.Model> Register(string Token);
        /// <summary>
        /// Both dates are nullable, so a custom setting can be sent without a start or end date.
        /// </summary>
        Task<ValvoZo.Shared.Entities.Model.Model> UpdateCustom(bool isChecked, DateTime? startDate, DateTime? endDate);
        Task<ValvoZo.Shared.Entities.Model.Model> UpdatePredefined(int idPushInterval);
        Task<SettingsPushNotificationIntervalList> Get();
    }
}
