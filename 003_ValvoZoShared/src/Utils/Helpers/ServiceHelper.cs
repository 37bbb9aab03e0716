/*
 * Turns a service Response into a new model of type T carrying a call state and a translated
 * message, which the service classes then fill with data on Success.
 */
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using System.Net;
using ValvoZo.Shared.Entities.Model;

namespace ValvoZo.Shared.Utils.Helpers
{
    public static class ServiceHelper
    {
        public static T PrepareModel<T>(Response response) where T : Entities.Model.Model, new()
        {
            var model = new T();

            // Only 200 counts as Success. Other codes such as 201 or 404 hit default and leave
            // State at whatever the new model holds.
            switch (response.StatusCode)
            {
                case (HttpStatusCode)200:
                    model.State = CallStatusEnum.Success;
                    break;
                case (HttpStatusCode)520:
                    model.State = CallStatusEnum.Error;
                    break;
                case (HttpStatusCode)500:
                    model.State = CallStatusEnum.InternalServerError;
                    break;
                case (HttpStatusCode)408:
                    model.State = CallStatusEnum.RequestTimeout;
                    break;
                case (HttpStatusCode)503:
                    model.State = CallStatusEnum.Maintenance;
                    break;
                default:
                    break;
            }

            // A non-empty message is used as a translation key and replaced with its translated
            // text, while null or empty passes through.
            if (!string.IsNullOrEmpty(response.Message))
                model.Message = Translation.Instance.Translations[response.Message];
            else
                model.Message = response.Message;

            return model;
        }
    }
}
