/*
 * Sends a user-entered token to the user service in masked form and reports the outcome through
 * two bindable flags. Generate clears both flags, turns the token into bytes, XORs them with a
 * random salt, and sends the hex result with the first two lowercased hex characters of the salt
 * as the key. The call runs through CallApi with callbacks. On success the raw token bytes and the
 * salt go into the secure cache; any failure path sets TokenError instead.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.Cache;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.Utils.Extensions;

namespace ValvoZo.Shared.ViewModel
{
    using Model = ValvoZo.Shared.Entities.Model.Model;

    public class TokenViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly ICryptoService _cryptoService;
        private readonly IUserService _userService;
        /// <summary>
        /// Backing fields for the two result flags; the view reads them to tell success from
        /// failure after Generate.
        /// </summary>
        private bool _tokenDefined;
        private bool _tokenError;
        public bool TokenDefined
        {
            get { return _tokenDefined; }
            set
            {
                // Returning early on an equal value means PropertyChanged fires only on a real
                // change.
                if(value == _tokenDefined) return;
                _tokenDefined = value;
                RaisePropertyChanged("TokenDefined");
            }
        }
        public bool TokenError
        {
            get { return _tokenError; }
            set
            {
                if (value == _tokenError) return;
                _tokenError = value;
                RaisePropertyChanged("TokenError");
            }
        }

        public TokenViewModel(ISession session, IUserService userService, ICryptoService cryptoService)
        {
            _session = session;
            _userService = userService;
            _cryptoService = cryptoService;
        }

        /// <summary>
        /// No startup work is needed, so this finishes at once.
        /// </summary>
        protected override async Task StartAsync(CancellationToken ct)
        {
           await Task.FromResult(0);
        }

        /// <summary>
        /// Expects a non-null string; a whitespace-only value such as "  " trims to "" and gives
        /// false.
        /// </summary>
        public bool CorpFormatIsCorrect(string corp)
        {
            return !String.IsNullOrEmpty(corp.Trim());
        }

        public bool TokenFormatIsCorrect(string token)
        {
            return !String.IsNullOrEmpty(token.Trim());
        }

        public async Task Generate(string corpId, string token)
        {
            // Both flags are reset first so an earlier result does not show while this attempt
            // runs.
            TokenDefined = false;
            TokenError = false;

            try
            {
                var tokenArrayBytes = token.ToByteArray();
                if (tokenArrayBytes != null)
                {
                    // The same salt masks the token and supplies the request key, so it must be
                    // the one kept on success.
                    var salt = _cryptoService.GetRandomSalt();
                    var xorToken = _cryptoService.Xor(tokenArrayBytes, salt);
                    var tokenRequest = new TokenRequest()
                    {
                        corpId = corpId,
                        Token = xorToken.ToHexaString(),
                        Key = salt.ToHexaString().Substring(0,2).ToLower()
                    };

                    await CallApi(new CallbackManager<Model>()
                    {
                        ApiCall = async () =>
                        {
                            return await _userService.DefineToken(tokenRequest);
                        },
                        OnSuccess = (obj) =>
                        {
                            TokenDefined = true;

                            // Each cached entry is deleted before the insert, so the new token and
                            // salt replace any earlier pair.
                            CacheHelper.Secure.Delete<Byte[]>(CacheKeys.TOKEN1);
                            CacheHelper.Secure.Insert<byte[]>(CacheKeys.TOKEN1,tokenArrayBytes);

                            CacheHelper.Secure.Delete<byte[]>(CacheKeys.TOKEN2);
                            CacheHelper.Secure.Insert<byte[]>(CacheKeys.TOKEN2, salt);

                        },
                        OnError =  (obj) =>
                        {
                            // An error and invalid credentials both end in the same TokenError
                            // state.
                            TokenError = true;
                        },
                        OnInvalidCredentials = (obj) =>
                        {
                            TokenError = true;
                        }
                        
                    }
                    );
                }
                else
                {
                   TokenError = true;
                }
                
            }
            catch 
            {
                // Any exception, such as one from byte conversion or the crypto service, is
                // reported only through TokenError.
                TokenError = true;
            }
        }
    }
}
