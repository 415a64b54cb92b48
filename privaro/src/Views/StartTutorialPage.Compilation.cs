using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StartTutorialPage : ContentPage
    {
    }
}
