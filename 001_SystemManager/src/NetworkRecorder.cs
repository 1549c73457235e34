/*
 * A device type that cannot be configured and starts in the NoConfigurationData state.
 */
using System;

namespace System_Manager
{
    public class NetworkRecorder : UnconfigurableDevice
    {
        public NetworkRecorder()
            : base()
        {
            _deviceType = Device.Type.NetworkRecorder;
            State = StateOptions.NoConfigurationData;
        }
    }
}
