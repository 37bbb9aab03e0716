/*
 * Declares showing a message as a toast of a given ToastTypeEnum type.
 */
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IToastService
    {
        void Show(ToastTypeEnum toastTypeEnum, string message);
    }
}
