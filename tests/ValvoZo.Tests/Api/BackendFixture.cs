using System;
using System.IO;
using ValvoZo.Api;
using ValvoZo.Shared.Service;
using Xunit;

// The backend stand-in listens on the one address of 003's config.json, and the app keeps static
// state (the translation table, the view model locator): test collections run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValvoZo.Tests.Api
{
    /// <summary>
    /// Starts the backend stand-in once, on the address of 003's config.json, over the data.json
    /// copied beside the tests. A test class calls <see cref="Use"/> from its constructor: the store
    /// is reloaded from data.json when a new class starts.
    /// </summary>
    public sealed class BackendFixture : IDisposable
    {
        private Type _testClass;

        public Backend Backend { get; } = Backend.Start(new ConfigurationService().EndPointProd, Path.Combine(AppContext.BaseDirectory, "data.json"));

        public Backend Use(object testClass)
        {
            if (testClass.GetType() != _testClass)
            {
                Backend.Reset();
                _testClass = testClass.GetType();
            }

            return Backend;
        }

        public void Dispose() => Backend.Dispose();
    }

    [CollectionDefinition("Backend")]
    public class BackendCollection : ICollectionFixture<BackendFixture>
    {
    }
}
