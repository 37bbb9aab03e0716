/*
 * Wraps a list of objective categories with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.Objective
{
    using System.Collections.Generic;

    public class CategoryListResponse : Response
    {
        public List<CategoryResponse> Result { get; set; }
    }
}
