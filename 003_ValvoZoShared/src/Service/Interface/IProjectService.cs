/*
 * Declares project listing: a paged list for an id string driven by a PaginationRequest, and a
 * parameterless manager list.
 */
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Entities.Request;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service.Interface
{
	public interface IProjectService
	{
        Task<ProjectList> List(string id, PaginationRequest paginationRequest);
        Task<ProjectListManager> ListManager();
    }
}
