/*
 * Reports a call's outcome. Success is 0, so a default or unset value reads as Success.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum CallStatusEnum
    {
        Success,
        InvalidCredentials,
        InvalidInformations,
        InternalServerError,
        NotFound,
        UnknownError,
        Error,
        RequestTimeout,
        Maintenance
    }
}
