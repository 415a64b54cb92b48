// Stands in for the SDK's vision focus types (Brimeto.Brasatec.Interfaces.Vision.Focus) that 007 and 010 use.
using System;
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    public enum FocusState
    {
    }

    public interface ICameraFeatureFocus : ICameraFeature
    {
        event EventHandler<FocusStateChangedEventArgs> FocusStateChanged;
        void SetFocus(int stepperPosition);
        int GetFocus();
        void FocusToDistance(double distance);
        double GetCurrentFocusDistance();
        IAsyncResult BeginSetFocus(int stepperPosition, AsyncCallback callback, object state);
        IAsyncResult BeginGetFocus(AsyncCallback callback, object state);
        IAsyncResult BeginFocusToDistance(double distance, AsyncCallback callback, object state);
        IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback callback, object state);
    }
}
