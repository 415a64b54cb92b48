// Stands in for the SDK's target aiming interfaces, parameter keys and enums.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming
{
    public enum KnobSpeedMode
    {
    }

    public class TargetAimingParameterType
    {
        public static readonly TargetAimingParameterType KnobSpeed = new TargetAimingParameterType("KnobSpeed");
        public static readonly TargetAimingParameterType LostTargetFollowTime = new TargetAimingParameterType("LostTargetFollowTime");

        private readonly string name;

        protected TargetAimingParameterType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public interface ITargetAimingParameter
    {
    }

    public interface ITargetAimingParameterKnobSpeed : ITargetAimingParameter
    {
        KnobSpeedMode KnobSpeed { get; set; }
    }

    public interface ITargetAimingParameterLostTargetFollowTime : ITargetAimingParameter
    {
        double LostTargetFollowTime { get; set; }
    }

    public interface IBrasatecTargetAimingBeta : IBrasatecInterface
    {
        IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();
        void SetTargetAimingParameter(ITargetAimingParameter parameter);
        IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, object state);
        ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);
        IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback, object state);
    }
}
