/*
 * Declares setting the maintenance platform and reading maintenance state, both returning the same
 * Maintenance model.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Model.Maintenance;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IMaintenanceService
    {
        Task<Maintenance> SetMaintenancePlatform(MaintenancePlatformEnum maintenancePlatform);

        Task<Maintenance> GetIsMaintenance();
    }
}
