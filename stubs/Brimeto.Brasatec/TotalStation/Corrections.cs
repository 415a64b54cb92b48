// Stands in for the SDK's total-station correction and instrument accuracy interfaces.
namespace Brimeto.Brasatec.Interfaces.TotalStation.Corrections
{
    public interface ICollimationError
    {
        double HorizontalAngle { get; }
        double VerticalAngle { get; }
    }

    public interface IGreenHighPowerLaserCollimationError : ICollimationError
    {
    }

    public interface IOpticalCollimationError : ICollimationError
    {
    }

    public interface ITrackerCollimationError : ICollimationError
    {
    }

    public interface ITrunnionAxisError
    {
        double Angle { get; }
    }

    public interface ITiltOffset
    {
        double Trunnion { get; }
        double Sighting { get; }
    }
}

namespace Brimeto.Brasatec.Interfaces.TotalStation.InstrumentAccuracies
{
    public interface IInstrumentAccuracyTotalStation
    {
        double HorizontalAngleAccuracy { get; }
        double VerticalAngleAccuracy { get; }
        double EDMAccuracyAdditionConstant { get; }
        double EDMAccuracyScaleFactor { get; }
    }
}
