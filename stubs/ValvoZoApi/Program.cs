// Stand-in for the ValvoZo backend: `dotnet run --project stubs/ValvoZoApi [url] [data.json]`.
// Without arguments it listens on the address of 003's config.json and serves data.json.
using System;
using System.IO;
using ValvoZo.Shared.Service;

namespace ValvoZo.Api
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var url = args.Length > 0 ? args[0] : new ConfigurationService().EndPointProd;
            var data = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "data.json");
            using (var backend = Backend.Start(url, data))
            {
                Console.WriteLine("ValvoZoApi listening on " + url + " with " + data);
                backend.WaitForShutdown().GetAwaiter().GetResult();
            }
        }
    }
}
