/*
 * Common base for the app's view models. It runs each page's loading step under a time limit, with
 * loading and success flags. It routes service results through ManageApiResponses so that the
 * result's State picks a handler, and it shows messages through a toast service. Server errors,
 * timeouts and maintenance are handled here whatever callbacks the caller supplies. Property
 * change events are raised on the UI thread through the thread service, so setters may run on
 * background continuations.
 */
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace ValvoZo.Shared.ViewModel
{
    public abstract class BaseViewModel : ViewModelBase
    {
        /// <summary>
        /// Both services are resolved from the SimpleIoc container when the instance is built, so
        /// they must be registered before any view model is created.
        /// </summary>
        private readonly IThreadService _threadService = SimpleIoc.Default.GetInstance<IThreadService>();
        private readonly IToastService toastService = SimpleIoc.Default.GetInstance<IToastService>();

        /// <summary>
        /// This is the per-page loading step, and the public StartAsync wraps it. The token it
        /// receives is cancelled after 10 seconds, which only stops work that observes the token.
        /// </summary>
        protected abstract Task StartAsync(CancellationToken ct);

        private bool _isLoading;
        private bool _isMaintenance;

        private bool _loadSuccess;

        public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            protected set
            {
                if (_isLoading == value)
                {
                    return;
                }

                _isLoading = value;
                RaisePropertyChanged(nameof(IsLoading));
            }
        }

        public bool IsMaintenance
        {
            get
            {
                return _isMaintenance;
            }
            protected set
            {
                if (_isMaintenance == value)
                {
                    return;
                }

                _isMaintenance = value;
                RaisePropertyChanged(nameof(IsMaintenance));
            }
        }

        public bool LoadSuccess
        {
            get { return _loadSuccess; }
            protected set
            {
                if (_loadSuccess == value)
                {
                    return;
                }
                _loadSuccess = value;
                RaisePropertyChanged(nameof(LoadSuccess));
            }
        }

        public async Task StartAsync()
        {
            // Sets IsLoading and clears LoadSuccess before loading. LoadSuccess becomes true only
            // if the inner StartAsync finishes without throwing. Any exception, including a
            // cancellation raised after the 10000 ms limit, shows the load error toast and is
            // reported to App Center. IsLoading is cleared in every case.
            IsLoading = true;
            LoadSuccess = false;

            try
            {
                using (var cts = new CancellationTokenSource(10000))
                {
                    await StartAsync(cts.Token);
                }

                LoadSuccess = true;
            }
            catch (Exception e)
            {
                OnLoadError();
                Crashes.TrackError(e);
            }
            finally
            {
                IsLoading = false;
            }
        }

        public async Task StartTasks(IList<Task> list)
        {
            var allTasks = Task.WhenAll(list);

            try
            {
                // Waiting on a pool thread lets the combined task finish before it is inspected.
                // The AggregateException thrown by Wait is swallowed here, and the task's own
                // Exception, which holds every inner failure, is rethrown below. An empty list
                // completes at once without error.
                await Task.Run(() => { allTasks.Wait(); });
            }
            catch (Exception)
            {
                
            }

            if (allTasks.Exception != null)
            {
                throw allTasks.Exception;
            }
        }

        public async Task CallApi<T>(CallbackManager<T> apiCall) where T : Entities.Model.Model
        {
            if (apiCall == null)
            {
                throw new ArgumentNullException(nameof(apiCall));
            }

            (apiCall.BeforeApiCall ?? DefaultBeforeApiCall).Invoke();
            // Without custom hooks, the default hooks set IsLoading around the call. If ApiCall
            // throws, the exception propagates and the after hook does not run.
            T apiCallResult = await apiCall.ApiCall();
            (apiCall.AfterApiCall ?? DefaultAfterApiCall).Invoke();

            ManageApiResponses(apiCallResult, apiCall);
        }

        public void ManageApiResponses<T>(T result, CallbackManager<T> callbackManager) where T : Entities.Model.Model
        {
            Action<T> callback;

            // Success, InvalidInformations, InvalidCredentials, NotFound and Error go to the
            // caller's callbacks. InternalServerError, RequestTimeout and Maintenance always use
            // the base handlers, and any other state counts as an unknown error.
            switch (result.State)
            {
                case CallStatusEnum.Success:
                    callback = callbackManager.OnSuccess;
                    break;
                case CallStatusEnum.InternalServerError:
                    callback = OnInternalServerError;
                    break;
                case CallStatusEnum.InvalidInformations:
                    callback = callbackManager.OnInvalidInformations;
                    break;
                case CallStatusEnum.InvalidCredentials:
                    callback = callbackManager.OnInvalidCredentials;
                    break;
                case CallStatusEnum.NotFound:
                    callback = callbackManager.OnNotFound;
                    break;
                case CallStatusEnum.Error:
                    callback = callbackManager.OnError;
                    break;
                case CallStatusEnum.RequestTimeout:
                    callback = OnTimeout;
                    break;
                case CallStatusEnum.Maintenance:
                    callback = OnServerMaintenance;
                    break;
                default:
                    callback = OnUnknownError;
                    break;
            }

            // A state whose callback the caller left unset falls back to OnUnknownError, which
            // shows the result's Message as an error toast. For example, NotFound with no
            // OnNotFound ends up here.
            callback = callback ?? OnUnknownError;

            callback.Invoke(result);
        }

        private void DefaultBeforeApiCall()
        {
            IsLoading = true;
        }

        private void DefaultAfterApiCall()
        {
            IsLoading = false;
        }

        protected void OnSuccessBase(Entities.Model.Model obj)
        {
            toastService.Show(ToastTypeEnum.Valid, obj.Message);
        }

        protected void OnErrorBase(Entities.Model.Model obj)
        {
            toastService.Show(ToastTypeEnum.Error, obj.Message);
        }

        private void OnUnknownError(Entities.Model.Model obj)
        {
            toastService.Show(ToastTypeEnum.Error, obj.Message);
        }

        private void OnInternalServerError(Entities.Model.Model obj)
        {
            toastService.Show(ToastTypeEnum.Error, obj.Message);
        }

        private void OnServerMaintenance(Entities.Model.Model obj)
        {
            // Maintenance only sets the flag and shows no toast.
            IsMaintenance = true;
        }

        private void OnTimeout(Entities.Model.Model obj)
        {
            toastService.Show(ToastTypeEnum.Error, obj.Message);
        }

        private void OnLoadError()
        {
            toastService.Show(ToastTypeEnum.Error, "Loading page failed");
        }

        /// <summary>
        /// Handler to attach to another object's PropertyChanged; it re-raises the same property
        /// name from this view model.
        /// </summary>
        protected void ViewModel_PropertyValueChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        public override void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Marshals the event to the UI thread, so bound views are notified there even when a
            // setter runs on a background thread.
            _threadService.RunOnUIThread(() => base.RaisePropertyChanged(propertyName));
        }

        public override void RaisePropertyChanged<T>(string propertyName, T oldValue, T newValue, bool broadcast)
        {
            _threadService.RunOnUIThread(() => base.RaisePropertyChanged(propertyName, oldValue, newValue, broadcast));
        }
    }
}
