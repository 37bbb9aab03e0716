/*
 * Carries a page size and a page index for paged requests.
 */
namespace ValvoZo.Shared.Entities.Request
{
    public class PaginationRequest
    {
        public int PageSize { get; set; }

        public int PageIndex { get; set; }
    }
}
