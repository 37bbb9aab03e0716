/*
 * Reports through a single flag whether the service is in maintenance.
 */
namespace ValvoZo.Shared.Entities.Response.Maintenance
{
    public class MaintenanceResponse : Response
    {
        public bool IsMaintenance { get; set; }
    }
}
