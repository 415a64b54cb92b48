/*
 * Builds an image-and-label dropdown by creating its view model, loading the XAML, and handing the
 * named XAML elements and sizing values to the base dropdown.
 */
using privaro.Models;
using privaro.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace privaro.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageLabelDropdownView : BaseDropdownView
    {
        protected const int _imageOptionHeight = 48;
       

        public ImageLabelDropdownView()
        {
            _dropdownViewModel = new ImageLabelDropdownViewModel();
            // This creates the named XAML elements, so the assignments below must follow it.
            InitializeComponent();
            BindingContext = _dropdownViewModel;

            //Assign XamlViews to Abstract class for better business logic and interaction with other components
            _itemListView = ItemListView;
            _dropdownButton = ImageLblDropdownButton;
            // Each option row counts as 48 units high.
            _optionViewHeight = _imageOptionHeight;
            _containerViewFrame = listViewContainerViewFrame;
            _baseViewFrame = ImageDropdownFrame;
            // Five options are set as the visible count.
            _visibleOptionsCount = 5;
    }
  }
}
