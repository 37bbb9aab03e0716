/*
 * Contract for a type that can show a disclaimer on request.
 */
namespace ValvoZo.Droid.Interfaces
{
    public interface IDisplayDisclaimer
    {
        void ShowDisclamer();
    }
}
