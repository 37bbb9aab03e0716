// Stand-in for Plugin.DeviceInfo (not served here): the app runs as an Android app, so the platform is Android.
namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform
    {
        Android,
        iOS
    }

    public interface IDeviceInfo
    {
        Platform Platform { get; }
    }
}

namespace Plugin.DeviceInfo
{
    using Plugin.DeviceInfo.Abstractions;

    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new AndroidDeviceInfo();

        private class AndroidDeviceInfo : IDeviceInfo
        {
            public Platform Platform => Platform.Android;
        }
    }
}
