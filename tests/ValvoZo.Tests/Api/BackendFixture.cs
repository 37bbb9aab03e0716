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
    /// Starts the backend stand-in once per test process, on the address of 003's config.json, over
    /// the data.json copied beside the tests, for the "Device" collection. A test
    /// class calls <see cref="Use"/> from its constructor: the store is reloaded from data.json when a
    /// new class starts.
    /// </summary>
    public sealed class BackendFixture
    {
        private static readonly Lazy<Backend> Shared = new Lazy<Backend>(() => Backend.Start(new ConfigurationService().EndPointProd, Path.Combine(AppContext.BaseDirectory, "data.json")));
        private static Type _testClass;

        public Backend Backend => Shared.Value;

        public Backend Use(object testClass)
        {
            if (testClass.GetType() != _testClass)
            {
                Backend.Reset();
                _testClass = testClass.GetType();
            }

            return Backend;
        }
    }
}
