/*
 * Shows XAML-defined content bound to a DataUnavailableViewModel: setting the bindable
 * NoDataViewModel property, for example from a parent page's binding, passes the new view model
 * through BindViewModel into BindingContext.
 */
using privaro.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataUnavailableView : ContentView
    {
        /// <summary>
        /// Defaults to null; the change callback runs only when the stored value actually changes.
        /// </summary>
        public static readonly BindableProperty NoDataViewModelProperty = BindableProperty.Create(propertyName: nameof(NoDataViewModel), returnType: typeof(DataUnavailableViewModel), declaringType: typeof(DataUnavailableView), defaultValue: null, propertyChanged: OnBindedViewModelChanged);

        public DataUnavailableViewModel NoDataViewModel
        {
            get { return (DataUnavailableViewModel)GetValue(NoDataViewModelProperty); }
            set { SetValue(NoDataViewModelProperty, value); }
        }

        public DataUnavailableView()
        {
            InitializeComponent();
        }

        static void OnBindedViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Setting null skips this branch, so the previous view model stays as BindingContext.
            if (bindable is DataUnavailableView detailView && newValue is DataUnavailableViewModel currentViewModel)
            {
                detailView.BindViewModel(currentViewModel);
            }
        }

        /// <summary>
        /// Public, so callers can also set the context directly without going through the property.
        /// </summary>
        public void BindViewModel(DataUnavailableViewModel value)
        {
            BindingContext = value;
        }
    }
}
