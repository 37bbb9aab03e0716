/*
 * Carries one IsMaintenance flag, which is false unless set.
 */
using Newtonsoft.Json;

namespace ValvoZo.Shared.Entities.Model.Maintenance
{
    public class Maintenance : Model
    {
        public bool IsMaintenance { get; set; }
    }
}
