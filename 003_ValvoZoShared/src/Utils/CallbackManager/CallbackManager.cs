/*
 * Bundles the hooks for one API call. Actions with no argument surround the call, the call itself
 * returns a Task of model T, and there is one handler per outcome, each receiving that model.
 */
using ValvoZo.Shared.Entities.Model;
using System;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Utils.CallbackManager
{
    public class CallbackManager<T> : ICallbackManager<T> where T : Entities.Model.Model
    {
        public Action BeforeApiCall { get; set; }

        public Func<Task<T>> ApiCall { get; set; }

        public Action AfterApiCall { get; set; }

        public Action<T> OnSuccess { get; set; }

        public Action<T> OnInvalidCredentials { get; set; }

        public Action<T> OnInvalidInformations { get; set; }

        public Action<T> OnNotFound { get; set; }

        public Action<T> OnError { get; set; }
    }
}
