// Stands in for the SDK's vision focus types (Brimeto.Brasatec.Interfaces.Vision.Focus) that the SDK's vision slices use.
using Brimeto.Brasatec.Interfaces.Vision.Camera;

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    public enum FocusState
    {
    }

    public interface ICameraFeatureFocus : ICameraFeature
    {
    }
}
