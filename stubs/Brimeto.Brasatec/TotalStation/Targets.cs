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
    }

    public interface IBrimeto360PassiveTarget : IPrismAdvancedTarget
    {
    }

    public interface IBrimetoMultiTrackPassiveTarget : IPrismAdvancedTarget
    {
    }

    public interface IPrismWithSizeTarget : IPrismAdvancedTarget
    {
    }

    public interface ICateyeStickerTarget : IPrismWithSizeTarget
    {
    }

    public interface IReflectiveFoilStickerTarget : IPrismWithSizeTarget
    {
    }

    public interface IPrism360DegreeTarget : IPrismWithSizeTarget
    {
    }

    public interface IPrismIdTarget : IPrismAdvancedTarget
    {
    }

    public interface IBrimetoActiveTrack360Target : IPrismIdTarget
    {
    }

    public interface IBrimetoMultiTrackMachineControlTarget : IPrismIdTarget
    {
    }

    public interface IBrimeto360Target : IPrismIdTarget
    {
    }

    public interface IBrimetoMultiTrackTarget : IPrismIdTarget
    {
    }

    public interface IDirectReflexTarget : ITarget
    {
    }

    public interface IDirectReflexAdvancedTarget : IDirectReflexTarget
    {
    }

    public interface IDirectReflexHighPowerLaserTarget : IDirectReflexTarget
    {
    }

    public interface IGreenHighPowerLaserTarget : ITarget
    {
    }

    public interface ILaserPointerAdvancedTarget : ITarget
    {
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
