/*
 * Holds the string keys used to store values through the cache helpers, each value equal to its
 * property name. Changing a value leaves entries stored under the old string unreachable. Nothing
 * here ties a key to a particular store or type.
 */
namespace ValvoZo.Shared.Utils.Cache
{
    public static class CacheKeys
    {
        public static string LANGUAGE { get; } = "LANGUAGE";

        public static string TOKEN1 { get; } = "TOKEN1";

        public static string TOKEN2 { get; } = "TOKEN2";

        public static string HAS_FCM_TOKEN { get; } = "HAS_FCM_TOKEN";

        public static string CORPID { get; } = "CORPID";

        public static string JOB_HISTORY { get; } = "JOB_HISTORY";

        public static string IMAGES { get; } = "IMAGES";

        public static string DISCLAIMER_VIEWED { get; } = "DISCLAIMER_VIEWED";

        public static string LOGIN { get; } = "LOGIN";

        public static string PASSWORD { get; } = "PASSWORD";

        public static string ALREADY_CONNECTED { get; } = "ALREADY_CONNECTED";

        public static string USE_BIOMETRIC_AUTHENTICATION { get; } = "USE_BIOMETRIC_AUTHENTICATION";
    }
}
