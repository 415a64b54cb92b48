// Stands in for the SDK's total-station observation and measurement interfaces, parameter keys and enums.
namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public enum MeasurementState
    {
        Idle,
        Measuring
    }

    public enum MeasurementMode
    {
        Fast,
        Slow
    }

    public enum MeasurementType
    {
    }

    public enum TrackingState
    {
    }

    public class MeasurementParameterType
    {
        public static readonly MeasurementParameterType DirectionalPrecision = new MeasurementParameterType("DirectionalPrecision");
        public static readonly MeasurementParameterType DistancePrecision = new MeasurementParameterType("DistancePrecision");
        public static readonly MeasurementParameterType EdmTimeout = new MeasurementParameterType("EdmTimeout");
        public static readonly MeasurementParameterType PointList = new MeasurementParameterType("PointList");
        public static readonly MeasurementParameterType Speed = new MeasurementParameterType("Speed");

        private readonly string name;

        protected MeasurementParameterType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public interface IObservation
    {
    }

    public interface IObservationContainer
    {
        T GetObservation<T>() where T : IObservation;
        bool HasObservation<T>() where T : IObservation;
        int Count { get; }
    }

    public interface IAngleObservation : IObservation
    {
        SphericalAngles Angles { get; }
    }

    public interface IAngleAccuracyObservation : IObservation
    {
    }

    public interface IAnglePrecisionObservation : IObservation
    {
    }

    public interface IDirectionalPrecisionObservation : IObservation
    {
    }

    public interface IDistanceObservation : IObservation
    {
        double SlopeDistance { get; }
    }

    public interface IDistanceAccuracyObservation : IObservation
    {
    }

    public interface IDistancePrecisionObservation : IObservation
    {
    }

    public interface IMotionObservation : IObservation
    {
    }

    public interface IMeasurementParameter
    {
        MeasurementParameterType Type { get; }
    }

    public interface IMeasurementParameterDirectionalPrecision : IMeasurementParameter
    {
    }

    public interface IMeasurementParameterDistancePrecision : IMeasurementParameter
    {
    }

    public interface IMeasurementParameterEdmTimeout : IMeasurementParameter
    {
    }

    public interface IMeasurementParameterMode : IMeasurementParameter
    {
        MeasurementMode Mode { get; set; }
    }

    public interface IMeasurementParameterPointList : IMeasurementParameter
    {
    }

    public interface IBrasatecMeasurePoints : IBrasatecInterface
    {
    }

    public interface IBrasatecMeasurement : IBrasatecInterface
    {
    }

    public interface IBrasatecSearchAndMeasure : IBrasatecInterface
    {
    }

    public interface IBrasatecTracking : IBrasatecInterface
    {
    }
}
