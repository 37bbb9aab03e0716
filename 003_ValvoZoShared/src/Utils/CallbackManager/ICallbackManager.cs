/*
 * Declares one settable Action for each outcome: success, invalid credentials, invalid
 * information, not found and error. Each Action receives a result whose type derives from
 * Entities.Model.Model.
 */
using System;
using ValvoZo.Shared.Entities.Model;

namespace ValvoZo.Shared.Utils.CallbackManager
{
    public interface ICallbackManager<T> where T : ValvoZo.Shared.Entities.Model.Model
    {
        Action<T> OnSuccess { get; set; }
        Action<T> OnInvalidCredentials { get; set; }
        Action<T> OnInvalidInformations { get; set; }
        Action<T> OnNotFound { get; set; }
        Action<T> OnError { get; set; }
    }
}
