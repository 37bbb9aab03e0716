/*
 * Exposes a settable go-back flag and a read-only back-stack-cleaning flag.
 */
namespace ValvoZo.Droid.Interfaces
{
    public interface IFragment
    {
        bool IsGoBackPossible { get; set; }
        bool IsRequireBackStackCleaning { get; }
    }
}
