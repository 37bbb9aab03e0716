/*
 * Exposes two read-only endpoint strings, EndPointProd and EndPointToken, with getters only.
 */
namespace ValvoZo.Shared.Service.Interface
{
    public interface IConfigurationService
    {
        string EndPointProd { get; }
        string EndPointToken { get; }
    }
}
