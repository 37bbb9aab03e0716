using System;
using Android.OS;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Droid.Services
{
    /// <summary>
    /// Runs the action at once when called on the UI thread, as Activity.RunOnUiThread does; from any other
    /// thread it is posted to the UI thread's looper.
    /// </summary>
    public class ThreadService : IThreadService
    {
        public void RunOnUIThread(Action action)
        {
            if (Looper.MyLooper() == Looper.MainLooper)
            {
                action();
            }
            else
            {
                new Handler(Looper.MainLooper).Post(action);
            }
        }
    }
}
