/*
 * Reads the embedded JSON configuration once, when the service is constructed, and serves both
 * endpoint addresses from that object for the life of the instance.
 */
using System.IO;
using Newtonsoft.Json;
using ValvoZo.Shared.Entities;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Shared.Service
{
    /// <summary>
    /// Reads the endpoint addresses from the config.json embedded in this library.
    /// </summary>
    public class ConfigurationService : IConfigurationService
    {
        private readonly Configuration _configuration;

        public ConfigurationService()
        {
            // If no resource has exactly this name, the stream is null and the StreamReader
            // constructor throws ArgumentNullException, so construction fails.
            using (var stream = typeof(ConfigurationService).Assembly.GetManifestResourceStream("ValvoZo.Shared.config.json"))
            using (var reader = new StreamReader(stream))
            {
                _configuration = JsonConvert.DeserializeObject<Configuration>(reader.ReadToEnd());
            }
        }

        public string EndPointProd => _configuration.EndPointProd;

        public string EndPointToken => _configuration.EndPointToken;
    }
}
