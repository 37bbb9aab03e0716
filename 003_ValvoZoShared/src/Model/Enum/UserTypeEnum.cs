/*
 * User roles numbered explicitly from 1 to 5, so the value 0 names no role.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum UserTypeEnum
    {
        ROLE_USER = 1,
        ROLE_PEOPLE_MANAGER = 2,
        ROLE_PROJECT_MANAGER = 3,
        ROLE_SUPER_MANAGER = 4,
        ROLE_SUPER_ADMIN = 5
    }
}
