/*
 * A dropdown control that hands its XAML elements to a base dropdown class and uses a
 * DropdownViewModel as its binding context. The DropDownListSpacing bindable property is passed to
 * the view model as a left-only list inset, and UpdateViewStatus switches selection on or off and
 * dims the view.
 */
using privaro.Constants;
using privaro.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace privaro.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DropdownView : BaseDropdownView
    {
        private string _disabledColorConstant = "StdLightTextColor";
        private string _stdTextColorConstant = "StandardTitleColor";

        /// <summary>
        /// Defaults to 0 and binds two-way; each change runs OnDropDownSpacingChanged, which keeps
        /// the view model in step.
        /// </summary>
        public static readonly BindableProperty DropDownListSpacingProperty =
            BindableProperty.Create(
                propertyName: "DropDownListSpacing",
                returnType: typeof(int),
                declaringType: typeof(DropdownView),
                defaultValue: 0,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnDropDownSpacingChanged
        );

        public int DropDownListSpacing
        {
            get
            {
                return (int)GetValue(DropDownListSpacingProperty);
            }
            set
            {
                SetValue(DropDownListSpacingProperty, value);
            }
        }

        public DropdownView()
        {
            _dropdownViewModel = new DropdownViewModel();
            InitializeComponent();

            BindingContext = _dropdownViewModel;

            // Named XAML elements exist only after InitializeComponent, so these base-class fields
            // must be assigned after it.
            _itemListView = ItemListView;
            _dropdownButton = DropdownButton;
            _containerViewFrame = OptionContainerFrame;
            _baseViewFrame = DropdownFrame;
        }

        /// <summary>
        /// A value of 12 becomes Thickness(12, 0, 0, 0), a left inset only; values that are not
        /// int, or a bindable of another type, are ignored.
        /// </summary>
        private static void OnDropDownSpacingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if(bindable is DropdownView && newValue is int)
            {
                ((DropdownView)bindable)._dropdownViewModel.ListSpacing = new Thickness((int)newValue, 0, 0, 0);
            }
        }

        public void UpdateViewStatus(bool isEnabled)
        {
            _dropdownViewModel.IsSelectionAllowed = isEnabled;
            this.Opacity = isEnabled ? 1.0 : 0.5;
            _baseViewFrame.IsEnabled = this.IsEnabled;
        }
    }
}
