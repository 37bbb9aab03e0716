/*
 * Picks Error (0) or Valid (1), so the default value is Error.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ToastTypeEnum
    {
        Error,
        Valid
    }
}
