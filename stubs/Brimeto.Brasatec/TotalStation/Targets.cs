// Stands in for the SDK's total-station target interfaces and enums.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    public enum TargetType
    {
        Prism,
        PrismAdvanced,
        PrismWithSize,
        Prism360,
        PrismFinelock,
        PrismFinelockLongRange,
        PrismLongRange,
        IdTarget,
        Brimeto360,
        Brimeto360Passive,
        BrimetoActiveTrack360,
        BrimetoMultiTrack,
        BrimetoMultiTrackMachineControl,
        BrimetoMultiTrackPassive,
        CateyeSticker,
        ReflectiveFoilSticker,
        Reflectorless,
        ReflectorlessAdvanced,
        ReflectorlessHighPowerLaser,
        GreenHighPowerLaser,
        LaserPointerAdvanced
    }

    public enum TargetState
    {
        Normal
    }

    public enum WorkingMode
    {
    }

    public enum Brimeto360CheckIdMode
    {
    }

    public enum BrimetoMultiTrackCheckIdMode
    {
    }

    public enum Prism360DegreeTargetLockMode
    {
    }

    public enum GreenHighPowerLaserMode
    {
    }

    public enum GreenHighPowerLaserState
    {
    }

    public enum LaserPointerOperationMode
    {
    }

    public interface ITarget
    {
        TargetType TargetType { get; }
    }

    public interface IPrismTarget : ITarget
    {
    }

    public interface IPrismFinelockTarget : IPrismTarget
    {
    }

    public interface IPrismFinelockLongRangeTarget : IPrismTarget
    {
    }

    public interface IPrismLongRangeTarget : IPrismTarget
    {
    }

    public interface IPrismAdvancedTarget : IPrismTarget
    {
        WorkingMode WorkingMode { get; set; }
        TargetState State { get; }
        IEnumerable<WorkingMode> ListSupportedWorkingModes();
    }

    public interface IBrimeto360PassiveTarget : IPrismAdvancedTarget
    {
    }

    public interface IBrimetoMultiTrackPassiveTarget : IPrismAdvancedTarget
    {
    }

    public interface IPrismWithSizeTarget : IPrismAdvancedTarget
    {
        double TargetSize { get; set; }
    }

    public interface ICateyeStickerTarget : IPrismWithSizeTarget
    {
    }

    public interface IReflectiveFoilStickerTarget : IPrismWithSizeTarget
    {
    }

    public interface IPrism360DegreeTarget : IPrismWithSizeTarget
    {
        Prism360DegreeTargetLockMode TargetLockMode { get; set; }
    }

    public interface IPrismIdTarget : IPrismAdvancedTarget
    {
        int TargetId { get; set; }
    }

    public interface IBrimetoActiveTrack360Target : IPrismIdTarget
    {
    }

    public interface IBrimetoMultiTrackMachineControlTarget : IPrismIdTarget
    {
    }

    public interface IBrimeto360Target : IPrismIdTarget
    {
        Brimeto360CheckIdMode CheckIdMode { get; set; }
    }

    public interface IBrimetoMultiTrackTarget : IPrismIdTarget
    {
        BrimetoMultiTrackCheckIdMode CheckIdMode { get; set; }
    }

    public interface IDirectReflexTarget : ITarget
    {
        bool IsLaserSupported { get; set; }
    }

    public interface IDirectReflexAdvancedTarget : IDirectReflexTarget
    {
        double DRSearchRangeMinLimit { get; }
        double DRSearchRangeMaxLimit { get; }
        double DRSearchRangeMin { get; set; }
        double DRSearchRangeMax { get; set; }
    }

    public interface IDirectReflexHighPowerLaserTarget : IDirectReflexTarget
    {
        double LaserOffset { get; }
    }

    public interface IGreenHighPowerLaserTarget : ITarget
    {
        GreenHighPowerLaserMode LaserMode { get; set; }
        double Distance { get; set; }
        GreenHighPowerLaserState State { get; }
    }

    public interface ILaserPointerAdvancedTarget : ITarget
    {
        LaserPointerOperationMode OperationMode { get; set; }
    }

    public interface IBrasatecTargets : IBrasatecInterface
    {
        event EventHandler<TargetChangedEventArgs> TargetChanged;
        IEnumerable<TargetType> ListSupportedTargetTypes();
        ITarget GetTarget();
        IAsyncResult BeginGetTarget(AsyncCallback callback, object state);
        void SetTarget(ITarget target);
        IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state);
    }
}
