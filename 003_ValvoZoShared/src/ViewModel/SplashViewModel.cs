/*
 * Runs splash-screen startup: it finds the language, downloads the translations for it, and only
 * if that download succeeds checks for a stored token and asks the maintenance service about the
 * platform. The language comes from the persistent cache and falls back to the device language,
 * which is then cached. TokenAvailable, UpdateRequired and MaintenancePlatformEnum are bindable
 * values for the view, and IsMaintenance is set from the maintenance reply.
 */
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Model.Maintenance;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Cache;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel
{
	public class SplashViewModel : BaseViewModel
	{
        readonly ITranslationDownloadService   _translationDownloadService;
        readonly ITranslationService           _translationService;
        readonly IMaintenanceService           _maintenanceService;

        private bool _tokenAvailable;
		public bool TokenAvailable
		{
			get { return _tokenAvailable; }
			set
			{
				if (_tokenAvailable == value) return;

				_tokenAvailable = value;
				RaisePropertyChanged("TokenAvailable");
			}
		}

        private bool _updateRequired;
        public bool UpdateRequired
        {
            get { return _updateRequired; }
            set
            {
                if (_updateRequired == value) return;

                _updateRequired = value;
                RaisePropertyChanged("UpdateRequired");
            }
        }

        private MaintenancePlatformEnum _maintenancePlatformEnum;
        public MaintenancePlatformEnum MaintenancePlatformEnum
        {
            get { return _maintenancePlatformEnum; }
            set
            {
                if (_maintenancePlatformEnum == value) return;

                _maintenancePlatformEnum = value;
                RaisePropertyChanged("MaintenancePlatformEnum");
            }
        }

        public SplashViewModel(ITranslationService translationService, ITranslationDownloadService translationDownloadService, IMaintenanceService maintenanceService)
        {
            _translationDownloadService = translationDownloadService;
            _translationService = translationService;
            _maintenanceService = maintenanceService;
        }
		
		protected override async Task StartAsync(CancellationToken ct)
        {
			// The cache lookup is run on a worker task and its Result is read, so StartAsync waits
			// here until the language is known.
			var actualCulture = Task.Run(async () => await CacheHelper.Persistent.Select<string>(CacheKeys.LANGUAGE)).Result;

			if (actualCulture == null)
			{
                actualCulture = _translationService.GetLocalLanguage();
                CacheHelper.Persistent.Delete<string>(CacheKeys.LANGUAGE);
			    // Only the first two characters of the language are cached, while the download
			    // below uses the full value returned by GetLocalLanguage.
			    CacheHelper.Persistent.Insert(CacheKeys.LANGUAGE, actualCulture.Substring(0, 2));
			}

            var resultTranslation = await _translationDownloadService.Get(actualCulture);
            // Only Success goes on. Any other state ends startup without checking the token or
            // maintenance.
            switch (resultTranslation.State)
            {
                case CallStatusEnum.Success:
                    var tokenValue = Task.Run(async () => await CacheHelper.Secure.Select<byte[]>(CacheKeys.TOKEN1)).Result;
                    // Only whether a token exists is recorded; the bytes themselves are not kept.
                    TokenAvailable = tokenValue != null;

                    // The current MaintenancePlatformEnum value is sent, and
                    // OnSuccessSetMaintenancePlatform runs only on a successful reply.
                    await CallApi(new CallbackManager<Entities.Model.Maintenance.Maintenance>
                    {
                        ApiCall = async () => await _maintenanceService.SetMaintenancePlatform(MaintenancePlatformEnum),
                        OnSuccess = OnSuccessSetMaintenancePlatform
                    });

                    break;
            }

            
        }


        private void OnSuccessSetMaintenancePlatform(Entities.Model.Maintenance.Maintenance maintenance)
        {
            IsMaintenance = maintenance.IsMaintenance;
        }

        public override void Cleanup()
		{
			// Reset before base cleanup so a reused instance does not report a token from an
			// earlier run.
			TokenAvailable = false;
			base.Cleanup();
		}
	}
}
