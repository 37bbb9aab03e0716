/*
 * Drives sign-in, either from typed credentials or from a biometric check that replays credentials
 * saved earlier. StartAsync reads two persistent flags and, when both are set, asks the biometric
 * service to authenticate with BiometricsOnSuccess as its callback, which runs LoginBiometric and
 * then Login; it also pre-fills Username from the secure cache. Login hashes the password with two
 * tokens from the secure cache and sends a LoginRequest through CallApi. LoginOnSuccess saves the
 * credentials for later biometric logins and sets IsAuthenticated. Every failure path ends in an
 * error toast.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Request.Login;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.Cache;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Shared.ViewModel
{
    public class LoginViewModel : BaseViewModel
    {
        readonly ISession _session;
        readonly IUserService _userService;
        readonly IPushNotificationSharedService _pushNotificationSharedService;
        readonly ICryptoService _cryptoService;
        readonly IToastService _toastService;
        readonly ITranslationDownloadService _translationDownloadService;
        readonly IAuthenticationBiometricService _authenticationBiometricService;

        private string _username;
        public string Username
        { 
            get { return _username; }
            set
            {
                if (_username == value)
                {
                    return;
                }

                _username = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Holds the password exactly as entered, before any hashing, from Login until
        /// LoginOnSuccess writes it to the secure cache; it is then reset to an empty string.
        /// </summary>
        private string _password;
        public string Version
        { 
            get { return _version; }
            set
            {
                if (_version == value)
                {
                    return;
                }

                _version = value;
                RaisePropertyChanged();
            }
        }

        string _version;

        private bool _isAuthenticated;
        /// <summary>
        /// Set to false at the start of every Login and to true only at the end of a successful
        /// LoginOnSuccess; the setter raises a change only when the value actually differs.
        /// </summary>
        public bool IsAuthenticated
        { 
            get { return _isAuthenticated; }
            set
            {
                if (_isAuthenticated == value)
                {
                    return;
                }

                _isAuthenticated = value;
                RaisePropertyChanged();
            }
        }

        public LoginViewModel (
            ISession session,
            IUserService userService,
            ICryptoService cryptoService,
            IPushNotificationSharedService pushNotificationSharedService,
            IToastService toastService,
            ITranslationDownloadService translationDownloadService,
            IAuthenticationBiometricService authenticationBiometricService)
        {
            _session = session;
            _userService = userService;
            _cryptoService = cryptoService;
            _pushNotificationSharedService = pushNotificationSharedService;
            _toastService = toastService;
            _translationDownloadService = translationDownloadService;
            _authenticationBiometricService = authenticationBiometricService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            //Does the application already connected ?
            bool isAlreadyConnected = Task.Run(async () => await CacheHelper.Persistent.Select<bool>(CacheKeys.ALREADY_CONNECTED)).Result;
            bool getIsBiometricActived = Task.Run(async () => await CacheHelper.Persistent.Select<bool>(CacheKeys.USE_BIOMETRIC_AUTHENTICATION)).Result;

            // Biometric login is offered only when a previous connection is recorded and biometric
            // use is enabled; otherwise the user must type credentials.
            if(isAlreadyConnected && getIsBiometricActived)
            {
                _authenticationBiometricService.Authenticate(BiometricsOnSuccess);
            }

            // Runs on both paths, so the username field is pre-filled even while the biometric
            // prompt is showing.
            Username = Task.Run(async () => await CacheHelper.Secure.Select<string>(CacheKeys.LOGIN)).Result;
        }

        /// <summary>
        /// The stored password is the un-hashed one, so Login hashes it again with whichever tokens
        /// are currently cached.
        /// </summary>
        public async Task LoginBiometric()
        {
            string username = Task.Run(async () => await CacheHelper.Secure.Select<string>(CacheKeys.LOGIN)).Result;
            string password = Task.Run(async () => await CacheHelper.Secure.Select<string>(CacheKeys.PASSWORD)).Result;

            await Login(username, password);
        }

        public async Task Login(string username, string password)
        {
            IsAuthenticated = false;

            byte[] token1 = Task.Run(async () => await CacheHelper.Secure.Select<byte[]>(CacheKeys.TOKEN1)).Result;
            byte[] token2 = Task.Run(async () => await CacheHelper.Secure.Select<byte[]>(CacheKeys.TOKEN2)).Result;

            bool isDebugUsername = username == "apple" && password == "1234";         
            // Both tokens must be present; if either one is missing, hashing is skipped.
            bool hasCachedTokens = (token1 != null && token2 != null);
            bool isWebRequest = false;

            // When none of these conditions holds, no request is sent and the translated
            // invalid-credentials toast is shown instead.
            if (hasCachedTokens || isDebugUsername || isWebRequest)
            {
                Username = username;

                //Used for auto login
                _password = password;

                //Encrypt password if !isDebugUsername.
                if(hasCachedTokens && !isDebugUsername)
                {
                    // Any exception from the hash or hex conversion shows the invalid-credentials
                    // toast and returns before the API is called.
                    try
                    {                     
                        byte[] hashedPassword = _cryptoService.GetAuthenticationHash(token1, token2, Encoding.UTF8.GetBytes(password));
                        password = hashedPassword.ToHexaString();
                    }
                    catch (Exception)
                    {
                        LoginOnInvalidCredentials(new User() { Message = Model.Translation.Instance.Translations["LOGIN_INVALID_ERROR"] });
                        return;
                    }
                }

                LoginRequest loginRequest = new LoginRequest
                {
                    Username = username,
                    Password = password,
                    IsWebRequest = isWebRequest,
                };

                // Hands the request and both callbacks to CallApi from the base class, which
                // invokes the success or invalid-credentials handler.
                await CallApi(new CallbackManager<User>
                {
                    ApiCall = async () => await _userService.Login(loginRequest),
                    OnSuccess = LoginOnSuccess,
                    OnInvalidCredentials = LoginOnInvalidCredentials
                });
            }
            else
            {
                LoginOnInvalidCredentials(new User() { Message = Model.Translation.Instance.Translations["LOGIN_INVALID_ERROR"] });
            }
        }

        public async Task Register(string token)
        {
            await _pushNotificationSharedService.Register(token);
        }

        /// <summary>
        /// Rejects only the empty string; a null password still returns true.
        /// </summary>
        public bool PasswordFormatIsCorrect(string password)
        {
            return password != "";
        }

        /// <summary>
        /// The return type is async void so that it can be passed as a parameterless callback to
        /// the biometric service.
        /// </summary>
        async void BiometricsOnSuccess()
        {
            await LoginBiometric();
        } 
       
        async void LoginOnSuccess(User user)
        {
            // Tests the session's current user, not the user argument, to decide whether the login
            // counts as successful.
            if (_session.CurrentUser != null)
            { 
                // The translation download for the user's language is awaited before any of the
                // caching and state changes below.
                await CallApi(new CallbackManager<Entities.Model.Model>
                {
                    ApiCall = async () => await _translationDownloadService.Get(_session.CurrentUser.Language),
                    OnSuccess = (Entities.Model.Model obj) => 
                    { 

                    }
                });

                // Deleted and then re-inserted as false, so the disclaimer counts as not viewed
                // after each login.
                CacheHelper.Volatile.Delete<bool>(CacheKeys.DISCLAIMER_VIEWED);
                CacheHelper.Volatile.Insert<bool>(CacheKeys.DISCLAIMER_VIEWED, false);

                //Save Login and Password (Auto login)
                CacheHelper.Secure.Delete<string>(CacheKeys.LOGIN);
                // Username and _password were set in Login; they must be written here before they
                // are cleared below.
                CacheHelper.Secure.Insert<string>(CacheKeys.LOGIN, Username);

                CacheHelper.Secure.Delete<string>(CacheKeys.PASSWORD);
                CacheHelper.Secure.Insert<string>(CacheKeys.PASSWORD, _password);

                Username = "";
                _password = "";

                // Set last, so the view sees the change only after the credentials are stored and
                // the fields are cleared.
                IsAuthenticated = true;
            }
            else
            {
                _toastService.Show(ToastTypeEnum.Error, "Connection failed");
            }
        }

        /// <summary>
        /// Shows the message carried in the User object, which comes either from the API or from
        /// the translation table.
        /// </summary>
        void LoginOnInvalidCredentials(User user)
        {
            _toastService.Show(ToastTypeEnum.Error, user.Message);
        }
    }
}
