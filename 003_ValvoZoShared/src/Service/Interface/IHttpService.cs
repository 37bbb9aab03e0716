/*
 * Declares the generic HTTP layer. Each call returns a T constrained to IDto with a public
 * parameterless constructor, and most calls take an ApisEnum key plus optional path strings.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Response.Translation;
using ValvoZo.Shared.Model.DTO.Interface;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IHttpService
    {
        Task<TranslationResponse> GetTranslations(string language);

        Task<T> Authenticate<T, R>(R content) where T : IDto, new();

        Task<T> DefineToken<T, R>(R content) where T : IDto, new();

        /// <summary>
        /// paths is a params array, so GetAsync&lt;T&gt;(key) passes an empty array, not null.
        /// </summary>
        Task<T> GetAsync<T>(ApisEnum apisEnum, params string[] paths) where T : IDto, new();

        Task<T> PostAsync<T, R>(ApisEnum apisEnum, R content, params string[] paths) where T : IDto, new();

        Task<T> PostAsync<T>(ApisEnum apisEnum, params string[] paths) where T : IDto, new();

        Task<T> PutAsync<T, R>(ApisEnum apisEnum, R content, params string[] paths) where T : IDto, new();

        Task<T> PutAsync<T>(ApisEnum apisEnum, params string[] paths) where T : IDto, new();
    }
}
