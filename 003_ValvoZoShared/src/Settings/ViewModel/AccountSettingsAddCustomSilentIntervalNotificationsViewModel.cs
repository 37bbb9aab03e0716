/*
 * Sends a custom silent interval for push notifications. UpdateCustom checks that the start comes
 * before the end, trims both times to whole minutes, and passes them to the push notification
 * service through the shared CallApi flow. UpdateCustomSuccess is reset to false at the start of
 * each attempt and set to true only by the success callback, so the view watches that property for
 * the outcome. Because the before and after hooks are empty, this call does not toggle IsLoading.
 */
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Settings.ViewModel
{
    public class AccountSettingsAddCustomSilentIntervalNotificationsViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IPushNotificationSharedService _pushNotificationSharedService;


        private List<SettingsPushNotificationInterval> _notificationIntervalsList;
        public List<SettingsPushNotificationInterval> NotificationIntervalsList
        {
            get { return _notificationIntervalsList; }
            set
            {
                if (Equals(_notificationIntervalsList, value))
                {
                    return;
                }

                _notificationIntervalsList = value;
                RaisePropertyChanged(nameof(NotificationIntervalsList));
            }
        }

        private bool _updateCustomSucess;
        public bool UpdateCustomSuccess
        {
            get
            {
                return _updateCustomSucess;
            }

            set
            {
                if (_updateCustomSucess == value)
                {
                    return;
                }

                _updateCustomSucess = value;
                RaisePropertyChanged(nameof(UpdateCustomSuccess));
            }
        }

        public AccountSettingsAddCustomSilentIntervalNotificationsViewModel(ISession session, IPushNotificationSharedService pushNotificationSharedService)
        {
            _session = session;
            _pushNotificationSharedService = pushNotificationSharedService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            
        }

        public async Task UpdateCustom(DateTime startDate, DateTime endDate)
        {
            // This is reset first so that two successful updates in a row each raise a change,
            // since the setter ignores a value equal to the current one.
            UpdateCustomSuccess = false;

            //verify that the start date is before the end date
            if (DateTime.Compare(startDate, endDate) < 0)
            {
                // The check above compares the full values, so 10:00:30 and 10:00:50 pass it and
                // both become 10:00 here. If the start is not earlier, nothing is sent and
                // UpdateCustomSuccess stays false.
                startDate = GetDateWithoutSecond(startDate);
                endDate = GetDateWithoutSecond(endDate);

                await CallApi(
                    new CallbackManager<Entities.Model.Model>
                    {
                        ApiCall = async () =>
                        {
                            var result = await _pushNotificationSharedService.UpdateCustom(true, startDate, endDate);
                            return result;
                        },
                        OnSuccess = UpdateCustomOnSuccess,
                        BeforeApiCall = () => { },
                        AfterApiCall = () => { },
                    });
            }
        }

        private DateTime GetDateWithoutSecond(DateTime dateTime)
        {
            // Keeps the date, hour and minute and drops seconds and fractions, so 14:37:52.300
            // becomes 14:37:00 on the same day.
            var time = new TimeSpan(dateTime.Hour, dateTime.Minute, 0);
            dateTime = dateTime.Date + time;
            return dateTime;
        }

        private void UpdateCustomOnSuccess(Entities.Model.Model obj)
        {
            UpdateCustomSuccess = true;
        }
    }
}
