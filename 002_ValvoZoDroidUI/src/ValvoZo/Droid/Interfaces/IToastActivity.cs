/*
 * Internal contract for showing a message as a toast of a ToastTypeEnum kind.
 */
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.Interfaces
{
    interface IToastActivity
    {
        void ShowToast(ToastTypeEnum toastTypeEnum, string message);
    }
}
