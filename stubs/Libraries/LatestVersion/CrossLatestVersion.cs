// Stand-in for Plugin.LatestVersion (not served here): there is no store on this machine, so opening the app's
// store page only says so on standard error.
using System;
using System.Threading.Tasks;

namespace Plugin.LatestVersion.Abstractions
{
    public interface ILatestVersion
    {
        Task OpenAppInStore();
    }
}

namespace Plugin.LatestVersion
{
    using Plugin.LatestVersion.Abstractions;

    public static class CrossLatestVersion
    {
        public static ILatestVersion Current { get; } = new StoreLink();

        private sealed class StoreLink : ILatestVersion
        {
            public Task OpenAppInStore()
            {
                Console.Error.WriteLine("store: open the app's page");
                return Task.CompletedTask;
            }
        }
    }
}

