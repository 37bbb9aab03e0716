using Plugin.CurrentActivity;
using ValvoZo.Droid.Interfaces;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Droid.Services
{
    /// <summary>
    /// Shows the message in the toast of the activity on screen; an activity that has no toast shows nothing.
    /// </summary>
    public class ToastService : IToastService
    {
        public void Show(ToastTypeEnum toastTypeEnum, string message)
        {
            (CrossCurrentActivity.Current.Activity as IToastActivity)?.ShowToast(toastTypeEnum, message);
        }
    }
}
