/*
 * Declares three laser service information keys, each a static ServiceInfoType<T> built from a
 * display name with spaces and tied to an info interface. The private constructor stops other code
 * from creating or deriving this class.
 */
using Brimeto.Brasatec.Interfaces.ServiceInfo;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    public class ServiceInfoTypeTotalStation : ServiceInfoType
    {
        public static readonly ServiceInfoType<ILaserNeedsServiceInfo> LaserNeedsService = new ServiceInfoType<ILaserNeedsServiceInfo>("Laser needs service");
        public static readonly ServiceInfoType<ILaserLowPowerRuntimeInfo> LaserLowPowerRuntime = new ServiceInfoType<ILaserLowPowerRuntimeInfo>("Laser low power runtime");
        public static readonly ServiceInfoType<ILaserHighPowerRuntimeInfo> LaserHighPowerRuntime = new ServiceInfoType<ILaserHighPowerRuntimeInfo>("Laser high power runtime");

        private ServiceInfoTypeTotalStation(string name) : base(name)
        {
        }
    }
}
