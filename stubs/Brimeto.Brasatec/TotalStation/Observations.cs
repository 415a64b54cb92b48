// Stands in for the SDK's total-station observation and measurement interfaces, parameter keys and enums.
using System;
using System.Collections.Generic;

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
        double HorizontalAngleAccuracy { get; }
        double VerticalAngleAccuracy { get; }
    }

    public interface IAnglePrecisionObservation : IObservation
    {
        double HorizontalAnglePrecision { get; }
        double VerticalAnglePrecision { get; }
    }

    public interface IDirectionalPrecisionObservation : IObservation
    {
        double DirectionalPrecision { get; }
    }

    public interface IDistanceObservation : IObservation
    {
        double SlopeDistance { get; }
    }

    public interface IDistanceAccuracyObservation : IObservation
    {
        double SlopeDistanceAccuracy { get; }
    }

    public interface IDistancePrecisionObservation : IObservation
    {
        double SlopeDistancePrecision { get; }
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
        double StandardDeviation { get; set; }
        double StandardDeviationMinLimit { get; }
        double StandardDeviationMaxLimit { get; }
    }

    public interface IMeasurementParameterDistancePrecision : IMeasurementParameter
    {
        double StandardDeviationMinLimit { get; }
        double StandardDeviationMaxLimit { get; }
    }

    public interface IMeasurementParameterEdmTimeout : IMeasurementParameter
    {
        int EdmTimeoutMinLimit { get; }
        int EdmTimeoutMaxLimit { get; }
    }

    public interface IMeasurementParameterMode : IMeasurementParameter
    {
        IEnumerable<MeasurementMode> ListSupportedMeasurementModes();
        MeasurementMode Mode { get; set; }
    }

    public interface IMeasurementParameterPointList : IMeasurementParameter
    {
    }

    public interface IBrasatecMeasurePoints : IBrasatecInterface
    {
        event EventHandler<MeasureDataEventArgs> Data;
        event EventHandler<MeasurementStateChangedEventArgs> MeasurementStateChanged;
        MeasurementState MeasurementState { get; }
        IEnumerable<MeasurementParameterType> ListSupportedMeasurementParameterTypes();
        void Measure(IEnumerable<IMeasurementParameter> parameters);
        IAsyncResult BeginMeasure(IEnumerable<IMeasurementParameter> parameters, AsyncCallback callback, object state);
        void CancelMeasure();
        IAsyncResult BeginCancelMeasure(AsyncCallback callback, object state);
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
