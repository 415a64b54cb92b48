// Stands in for the SDK's service info key and the total-station laser service info interfaces.
namespace Brimeto.Brasatec.Interfaces.ServiceInfo
{
    public class ServiceInfoType
    {
        private readonly string name;

        protected ServiceInfoType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public class ServiceInfoType<T> : ServiceInfoType
    {
        public ServiceInfoType(string name) : base(name)
        {
        }
    }
}

namespace Brimeto.Brasatec.Interfaces.TotalStation.ServiceInfo
{
    public interface ILaserNeedsServiceInfo
    {
    }

    public interface ILaserLowPowerRuntimeInfo
    {
    }

    public interface ILaserHighPowerRuntimeInfo
    {
    }
}
