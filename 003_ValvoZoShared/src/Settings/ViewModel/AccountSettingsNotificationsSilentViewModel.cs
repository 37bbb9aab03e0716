/*
 * View model for the silent notification period settings. On start it fetches the notification
 * intervals, makes sure a custom interval entry is present, and publishes the result as
 * NotificationIntervalsList. UpdatePredefined toggles a predefined interval on the server and
 * mirrors the toggle locally. RemoveCustom sends a custom update that unchecks the local custom
 * entry. Each of these first resets its success flag to false and sets it to true only on success,
 * so every successful call raises a fresh change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Shared.Settings.ViewModel
{
    public class AccountSettingsNotificationsSilentViewModel : BaseViewModel
    {
        #region BINDING_PROPERTIES

        /// <summary>
        /// Holds a mix of predefined and custom interval entries; after loading it holds at least
        /// one custom entry.
        /// </summary>
        private List<SettingsPushNotificationInterval> _notificationIntervalsList;
        public List<SettingsPushNotificationInterval> NotificationIntervalsList
        {
            get
            {
                return _notificationIntervalsList;
            }
            set
            {
                if (Equals(_notificationIntervalsList, value)) return;

                _notificationIntervalsList = value;
                RaisePropertyChanged();
            }
        }

        private bool _updateCustomSuccess;
        public bool UpdateCustomSuccess
        {
            get { return _updateCustomSuccess; }
            set
            {
                if (_updateCustomSuccess == value) return;

                _updateCustomSuccess = value;
                RaisePropertyChanged();
            }
        }

        private bool _updatePredefinedSuccess;
        public bool UpdatePredefinedSuccess
        {
            get { return _updatePredefinedSuccess; }
            set
            {
                if (_updatePredefinedSuccess == value) return;

                _updatePredefinedSuccess = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        private readonly ISession _session;
        private readonly IPushNotificationSharedService _pushNotificationSharedService;

        public AccountSettingsNotificationsSilentViewModel(ISession session, IPushNotificationSharedService pushNotificationSharedService)
        {
            _session = session;
            _pushNotificationSharedService = pushNotificationSharedService;
        }

        protected override async Task StartAsync(System.Threading.CancellationToken ct)
        {
            // The intervals are loaded once per start; no other method here fetches them again.
            await GetIntervals();
        }

        /// <summary>Get the list of notification intervals, to check against what the user have selected</summary>
        private async Task GetIntervals()
        {
            var apiResult = await _pushNotificationSharedService.Get();
            ManageApiResponses(apiResult, new CallbackManager<SettingsPushNotificationIntervalList>
            {
                OnSuccess = OnSuccessGetNotificationIntervals
            });
        }

        /// <summary>Delegate method that is called to manage API SUCCESS response</summary>
        private void OnSuccessGetNotificationIntervals(SettingsPushNotificationIntervalList notificationIntervals)
        {
            // Guarantees a custom entry: e.g. a response with three predefined intervals and no
            // custom one becomes four entries, the last of them an unchecked custom interval.
            if (notificationIntervals.Result.Where(o => o is SettingsPushNotificationCustomInterval).ToList().Count == 0)
            {
                notificationIntervals.Result.Add(new SettingsPushNotificationCustomInterval()
                {
                    IsChecked = false
                });
            }
            // Wrapping the result in a new list gives the setter a new reference, so its equality
            // check fails and the change is raised.
            NotificationIntervalsList = new List<SettingsPushNotificationInterval>(notificationIntervals.Result);
        }

        public async Task UpdatePredefined(SettingsPushNotificationInterval settingsPushNotificationInterval)
        {
            UpdatePredefinedSuccess = false;
            var interval = settingsPushNotificationInterval as SettingsPushNotificationPredefinedInterval;

            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _pushNotificationSharedService.UpdatePredefined(interval.IdPushInterval); },
                OnSuccess = ((Entities.Model.Model obj) =>
                {
                    // The local checked state is flipped only after the server accepts the update,
                    // so a failed call leaves the entry as it was.
                    interval.IsChecked = !interval.IsChecked;
                    UpdatePredefinedSuccess = true;
                    return;
                }),
                BeforeApiCall = () =>
                {
                   return;
                },
                AfterApiCall = () =>
                {
                   return;
                }
            });
        }

        public async Task RemoveCustom()
        {
            UpdateCustomSuccess = false;

            // Sends UpdateCustom with false and two null arguments; on success the local custom
            // entry is unchecked.
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _pushNotificationSharedService.UpdateCustom(false, null, null); },
                OnSuccess = UpdateCustomOnSuccess,
                BeforeApiCall = () => { },
                AfterApiCall = () => { }
            });
        }

        private void UpdateCustomOnSuccess(Entities.Model.Model obj)
        {
            // Requires the intervals to have been loaded. SingleOrDefault finds the custom entry
            // that OnSuccessGetNotificationIntervals makes sure exists, and it throws if the list
            // holds more than one.
            NotificationIntervalsList.SingleOrDefault(o => o is SettingsPushNotificationCustomInterval).IsChecked = false;
            UpdateCustomSuccess = true;
        }
    }
}
