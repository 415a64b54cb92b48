// Stands in for the SDK's total-station instrument interfaces that InterfaceTypeTotalStation names.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.ServoFocusAdvanced;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    public enum InstrumentFace
    {
    }

    public interface IBrasatecFace : IBrasatecInterface
    {
        IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();
        InstrumentFace GetFace();
        IAsyncResult BeginGetFace(AsyncCallback callback, object state);
        void ChangeFace();
        IAsyncResult BeginChangeFace(AsyncCallback callback, object state);
    }

    public interface IBrasatecHorizontalAngleAdjustment : IBrasatecInterface
    {
        void SetHorizontalAngleOffset(double horizontalAngleOffset);
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, object state);
        double GetHorizontalAngleOffset();
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state);
    }

    public interface IBrasatecServoFocusAdvanced : IBrasatecInterface
    {
        IEnumerable<ServoFocusParameterType> ListSupportedParameterTypes();
        void SetParameter(IServoFocusAdvancedParameter parameter);
        IAsyncResult BeginSetParameter(IServoFocusAdvancedParameter parameter, AsyncCallback callback, object state);
        IServoFocusAdvancedParameter GetParameter(ServoFocusParameterType parameter);
        IAsyncResult BeginGetParameter(ServoFocusParameterType parameter, AsyncCallback callback, object state);
    }

    public interface IBrasatecIdleAngles : IBrasatecInterface
    {
    }

    public interface IBrasatecLaserPlummet : IBrasatecInterface
    {
    }

    public interface IBrasatecReferenceCircle : IBrasatecInterface
    {
    }

    public interface IBrasatecReticle : IBrasatecInterface
    {
    }

    public interface IBrasatecServoFocus : IBrasatecInterface
    {
    }

    public interface IBrasatecTargetIdScanning : IBrasatecInterface
    {
    }

    public interface IBrasatecTrackLight : IBrasatecInterface
    {
    }
}
