/*
 * An objective category identified by a long id and a type string.
 */
namespace ValvoZo.Shared.Entities.Response.Objective
{
    public class CategoryResponse : Response
    {
        public long Id { get; set; }

        public string Type { get; set; }
    }
}
