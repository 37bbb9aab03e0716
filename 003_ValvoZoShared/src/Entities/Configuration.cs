/*
 * Holds three endpoint strings, for the mock, production and token services.
 */
namespace ValvoZo.Shared.Entities
{
    internal class Configuration
    {
        public string EndPointMock { get; set; }
        public string EndPointProd { get; set; }
        public string EndPointToken { get; set; }
    }
}
