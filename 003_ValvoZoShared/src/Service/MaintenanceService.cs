/*
 * Reads and changes the platform maintenance flag over HTTP. Setting the flag is a POST followed,
 * when its State is 0, by a fresh read, so callers get the flag as the server reports it after the
 * change.
 */
using ValvoZo.Shared.Entities.Response.Maintenance;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Entities.Model.Maintenance;
using System;
using ValvoZo.Shared.Utils.Helpers;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service
{
    public class MaintenanceService : IMaintenanceService
    {
        private readonly IHttpService _httpService;

        public MaintenanceService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public async Task<Maintenance> GetIsMaintenance()
        {
            MaintenanceResponse response = await _httpService.GetAsync<MaintenanceResponse>(ApisEnum.GetMaintenancePlatform);
            Maintenance maintenance = ServiceHelper.PrepareModel<Maintenance>(response);

            if (maintenance.State == 0)
            {
                // Mapping response
                maintenance.IsMaintenance = response.IsMaintenance;
            }

            return maintenance;
        }

        public async Task<Maintenance> SetMaintenancePlatform(Entities.Enum.MaintenancePlatformEnum maintenancePlatform)
        {
            // The enum is sent by its member name from ToString, not by its numeric value. The
            // response p is used only to build the model below.
            MaintenanceResponse p = await _httpService.PostAsync<MaintenanceResponse>(ApisEnum.PostPlatform, maintenancePlatform.ToString());
            Maintenance response = ServiceHelper.PrepareModel<Maintenance>(p);

            if (response.State == 0)
            {
                // Replaces the POST's model with the model from the read, so a failure of this
                // second call shows up in the returned State.
                response = await this.GetIsMaintenance();
            }

            return response;
        }
    }
}
