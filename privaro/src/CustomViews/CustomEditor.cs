/*
 * Adds to the Xamarin.Forms Editor a focus event that other code raises by calling
 * SetEditorFocusChanged with the new focus state.
 */
using System;
using Xamarin.Forms;
namespace privaro.CustomViews
{
    public class CustomEditor : Editor
    {
        public event EventHandler<bool> OnFocusChanged
        {
            add => _onFocusChanged += value;
            remove => _onFocusChanged -= value;
        }

        public void SetEditorFocusChanged(bool hasFocus)
        {
            // Does nothing when no handler is subscribed.
            _onFocusChanged?.Invoke(this, hasFocus);
        }

        private event EventHandler<bool> _onFocusChanged;
    }
}
