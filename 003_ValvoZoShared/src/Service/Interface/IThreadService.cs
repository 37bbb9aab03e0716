/*
 * Declares a way to run an Action on the UI thread.
 */
using System;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IThreadService
    {
        void RunOnUIThread(Action action);
    }
}
