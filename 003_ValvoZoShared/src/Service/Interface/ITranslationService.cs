/*
 * Declares one synchronous call that returns the local language as a string.
 */
namespace ValvoZo.Shared.Service.Interface
{
    public interface ITranslationService
    {
        string GetLocalLanguage();
    }
}
