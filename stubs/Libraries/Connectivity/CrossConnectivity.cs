// Stand-in for Plugin.Connectivity (not served here): the device is connected until the device stand-in takes
// it offline; each change raises ConnectivityChanged.
using System;

namespace Plugin.Connectivity.Abstractions
{
    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }

    public interface IConnectivity
    {
        event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new DeviceConnectivity();
    }

    /// <summary>The device's connection; the device stand-in sets IsConnected for its offline and online inputs.</summary>
    public sealed class DeviceConnectivity : IConnectivity
    {
        private bool _isConnected = true;

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                if (_isConnected != value)
                {
                    _isConnected = value;
                    ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = value });
                }
            }
        }
    }
}
