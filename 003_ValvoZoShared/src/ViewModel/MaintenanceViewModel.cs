/*
 * Tracks whether the server is in maintenance. IsMaintenance starts true, and GetMaintenance asks
 * the maintenance service and copies its flag on success. The loading step does nothing, so the
 * base StartAsync always reports success.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Content;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.Entities.Model.Maintenance;

namespace ValvoZo.Shared.ViewModel
{
    public class MaintenanceViewModel : BaseViewModel
    {
        private readonly IMaintenanceService _maintenanceService;
        public MaintenanceViewModel(IMaintenanceService maintenanceService)
        {
            _maintenanceService = maintenanceService;
            IsMaintenance = true;
        }

        protected override Task StartAsync(CancellationToken ct)
        {           
            return Task.FromResult(0);
        }

        /// <summary>
        /// The instance is shared by every maintenance screen: the next one starts again in maintenance state.
        /// </summary>
        public override void Cleanup()
        {
            IsMaintenance = true;
            base.Cleanup();
        }


        public async Task GetMaintenance()
        {
            await CallApi(
                new CallbackManager<Entities.Model.Maintenance.Maintenance>()
                {
                    ApiCall = async () =>
                    {
                        var response = await _maintenanceService.GetIsMaintenance();
                        return response;
                    },
                    OnSuccess = (Entities.Model.Maintenance.Maintenance response) =>
                    {
                        // A Maintenance state in the reply is routed to the base handler, which
                        // also sets the flag to true.
                        IsMaintenance = response.IsMaintenance;
                    },
                    OnError = (Entities.Model.Maintenance.Maintenance response) =>
                    {
                       
                    }
                });

           
        }
    }
}
