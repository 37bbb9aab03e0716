using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace ValvoZo.Tests.Android
{
    /// <summary>
    /// The app's main thread, SimpleIoc.Default and the Akavache files are process-wide: tests that drive the app
    /// through AndroidHost.Device share the "Device" collection (run one at a time) with the backend stand-in, and the
    /// cache files go to a fresh temporary folder.
    /// </summary>
    [CollectionDefinition("Device")]
    public class DeviceCollection : ICollectionFixture<Api.BackendFixture>
    {
        [ModuleInitializer]
        internal static void UseTemporaryCache()
        {
            if (Environment.GetEnvironmentVariable("AKAVACHE_DATA") == null)
            {
                Environment.SetEnvironmentVariable("AKAVACHE_DATA", Path.Combine(Path.GetTempPath(), "valvozo-tests-" + Guid.NewGuid().ToString("N")));
            }
        }
    }
}
