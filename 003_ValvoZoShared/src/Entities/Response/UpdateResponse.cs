/*
 * Tells through one flag whether an update is required.
 */
namespace ValvoZo.Shared.Entities.Response
{
    public class UpdateResponse : Response
    {
        public bool UpdateRequired { get; set; }
    }
}
