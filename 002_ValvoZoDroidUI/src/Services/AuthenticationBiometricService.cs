using System;
using Android.App;
using Android.Support.V4.Hardware.Fingerprint;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Droid.Services
{
    /// <summary>
    /// Asks the fingerprint sensor for a finger and calls back only when one is recognised. A recognised finger
    /// only lets the login screen send the credentials cached at the last sign-in, which the server checks as
    /// typed ones; a device without a sensor, an unknown finger or an error calls nothing, and the user types
    /// the PIN.
    /// </summary>
    public class AuthenticationBiometricService : IAuthenticationBiometricService
    {
        public void Authenticate(Action onSuccess)
        {
            FingerprintManagerCompat.From(Application.Context).Authenticate(null, 0, null, new Callback(onSuccess), null);
        }

        private class Callback : FingerprintManagerCompat.AuthenticationCallback
        {
            private readonly Action _onSuccess;

            public Callback(Action onSuccess)
            {
                _onSuccess = onSuccess;
            }

            public override void OnAuthenticationSucceeded(FingerprintManagerCompat.AuthenticationResult result)
            {
                _onSuccess();
            }
        }
    }
}
