using System;
using Android.App;
using Android.Runtime;
using GalaSoft.MvvmLight.Ioc;
using Plugin.CurrentActivity;
using ValvoZo.Crypto;
using ValvoZo.Droid.Services;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Droid
{
    /// <summary>
    /// Registers the shared services and view models, and next to them the services the app itself implements,
    /// before any screen resolves a view model.
    /// </summary>
    [Application]
    public class MainApplication : Application
    {
        public MainApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // From the first screen on, CrossCurrentActivity follows the activity on screen.
            CrossCurrentActivity.Current.Init(this);

            ViewModelLocator.Init();
            SimpleIoc.Default.Register<IThreadService, ThreadService>();
            SimpleIoc.Default.Register<IToastService, ToastService>();
            SimpleIoc.Default.Register<ITranslationService, TranslationService>();
            SimpleIoc.Default.Register<IAuthenticationBiometricService, AuthenticationBiometricService>();
            SimpleIoc.Default.Register<IPushNotificationService, PushNotificationService>();
            SimpleIoc.Default.Register<INativeHttpClientHandlerService, NativeHttpClientHandlerService>();
            SimpleIoc.Default.Register<ICryptoService, CryptoHelper>();
        }
    }
}
