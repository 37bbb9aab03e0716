/*
 * Lists projects, either as a paged list for a given id or as a manager list with no paging
 * values, through IHttpService and Mapping. Each method copies the payload into its model only
 * when State is 0. Otherwise it returns the prepared model as is.
 */
using System;
using System.Collections.Generic;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Entities.Response.Project;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils.Helpers;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Shared.Service
{
    public class ProjectService : IProjectService
    {
        private readonly IHttpService _httpService;

        public ProjectService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        async Task<ProjectList> IProjectService.List(string id, PaginationRequest paginationRequest)
        {
            // Arguments go as id, page size and page index, all as strings. For example, PageSize
            // 20 and PageIndex 3 give {id, "20", "3"}. A null paginationRequest throws before the
            // request is sent.
            var response = await _httpService.GetAsync<ProjectListResponse>(ApisEnum.GetProjects, new string[] {id, paginationRequest.PageSize.ToString(), paginationRequest.PageIndex.ToString()});

            var projectList = ServiceHelper.PrepareModel<ProjectList>(response);

            if (projectList.State == 0)
            {
                Mapping.MapToProjectList(projectList, response);
            }

            return projectList;
        }

        async Task<ProjectListManager> IProjectService.ListManager()
        {
            // Takes no arguments, and no paging values are sent with this call.
            var response = await _httpService.GetAsync<ProjectListManagerResponse>(ApisEnum.GetAllProjectsForManager);

            var projectListManager = ServiceHelper.PrepareModel<ProjectListManager>(response);

            if (projectListManager.State == 0)
            {
                // Runs only for State 0, copying the manager projects into the prepared model.
                Mapping.MapToProjectListManager(projectListManager, response);
            }

            return projectListManager;
        }
    }
}
