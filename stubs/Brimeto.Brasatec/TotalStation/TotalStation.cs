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
        bool IsSupported(InstrumentFace face);
        InstrumentFace GetFace();
        IAsyncResult BeginGetFace(AsyncCallback callback, object state);
        IAsyncResult BeginGetFace(AsyncCallback callback);
        InstrumentFace EndGetFace(IAsyncResult asyncResult);
        void ChangeFace();
        IAsyncResult BeginChangeFace(AsyncCallback callback, object state);
        IAsyncResult BeginChangeFace(AsyncCallback callback);
        void EndChangeFace(IAsyncResult asyncResult);
    }

    public interface IBrasatecHorizontalAngleAdjustment : IBrasatecInterface
    {
        void SetHorizontalAngleOffset(double horizontalAngleOffset);
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, object state);
        IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback);
        void EndSetHorizontalAngleOffset(IAsyncResult asyncResult);
        double GetHorizontalAngleOffset();
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state);
        IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback);
        double EndGetHorizontalAngleOffset(IAsyncResult asyncResult);
    }

    public interface IBrasatecServoFocusAdvanced : IBrasatecInterface
    {
        event EventHandler<ServoFocusStateChangedEventArgs> ServoFocusStateChanged;
        event EventHandler<ServoFocusChangedEventArgs> ServoFocusChanged;
        ServoFocusState ServoFocusState { get; }
        IEnumerable<ServoFocusParameterType> ListSupportedParameterTypes();
        bool IsSupported(ServoFocusParameterType servoFocusParameterType);
        IServoFocusAdvancedParameter CreateParameter(ServoFocusParameterType servoFocusParameterType);
        void SetParameter(IServoFocusAdvancedParameter parameter);
        IAsyncResult BeginSetParameter(IServoFocusAdvancedParameter parameter, AsyncCallback callback, object state);
        IAsyncResult BeginSetParameter(IServoFocusAdvancedParameter parameter, AsyncCallback callback);
        void EndSetParameter(IAsyncResult asyncResult);
        IServoFocusAdvancedParameter GetParameter(ServoFocusParameterType parameter);
        IAsyncResult BeginGetParameter(ServoFocusParameterType parameter, AsyncCallback callback, object state);
        IAsyncResult BeginGetParameter(ServoFocusParameterType parameter, AsyncCallback callback);
        IServoFocusAdvancedParameter EndGetParameter(IAsyncResult asyncResult);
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
