/*
 * A button whose style comes from a three-way State. Changing State runs a static callback. That
 * callback looks up one of three named styles in the application resources and assigns it to the
 * button. ModeValue is a separate integer, 0 by default, that holds whatever number a caller binds
 * to it.
 */
using privaro.Constants;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class ScanModeButton : Button
    {
		#region Bindable Properties
		
		public static readonly BindableProperty StateProperty =
		BindableProperty.Create(nameof(State), typeof(Constant.ScanModeButtonState), typeof(InlineDataView), Constant.ScanModeButtonState.NotAllowed, 
                             propertyChanged: OnStatePropertyChanged);

        public Constant.ScanModeButtonState State
		{
			set => SetValue(StateProperty, value);
            get => (Constant.ScanModeButtonState)GetValue(StateProperty);
		}

		/// <summary>
		/// This property is registered under the ModeValue name.
		/// </summary>
		public static readonly BindableProperty ValueProperty =
		BindableProperty.Create(nameof(ModeValue), typeof(int), typeof(InlineDataView),  0); 

        public int ModeValue
		{
			set => SetValue(ValueProperty, value);
            get => (int)GetValue(ValueProperty);
		}
		
		#endregion
		
		#region Static Methods
		
        /// <summary>
        /// Runs only when the new value is a ScanModeButtonState and the bindable object is a
        /// ScanModeButton. Any other combination is ignored.
        /// </summary>
        static void OnStatePropertyChanged(BindableObject bindable, object oldValue, object newValue)
		{
			if (newValue is Constant.ScanModeButtonState state && bindable is ScanModeButton button)
            {
                // Each state maps to one resource key. A missing key in
                // Application.Current.Resources throws at this point, and a state outside these
                // three leaves the style unchanged.
                switch (state)
                {
                    case Constant.ScanModeButtonState.Selected:
                        button.Style = (Style)Application.Current.Resources["ScanModeSelectedStyle"];
                        break;
                    case Constant.ScanModeButtonState.Allowed:
                        button.Style = (Style)Application.Current.Resources["ScanModeAllowedStyle"];
                        break;
                    case Constant.ScanModeButtonState.NotAllowed:
                        button.Style = (Style)Application.Current.Resources["ScanModeNotAllowedStyle"];
                        break;
                }
            }
		}

		#endregion
    }
}
