// Stand-in for ContextMenu's SideContextMenuView: its View with the menu made from ContextTemplate beside it; there is no swipe, so the menu is always there and closing has nothing to move.
using System.Windows.Input;
using Xamarin.Forms;

namespace ContextMenu.Views
{
    public class SideContextMenuView : ContentView
    {
        public static readonly BindableProperty ForceCloseCommandProperty =
            BindableProperty.Create(nameof(ForceCloseCommand), typeof(ICommand), typeof(SideContextMenuView), null, BindingMode.OneWayToSource,
                defaultValueCreator: bindable => new Command(() => { }));

        View view;
        DataTemplate contextTemplate;

        public bool IsAutoCloseEnabled { get; set; }

        public ICommand ForceCloseCommand
        {
            get { return (ICommand)GetValue(ForceCloseCommandProperty); }
            set { SetValue(ForceCloseCommandProperty, value); }
        }

        public View View
        {
            get { return view; }
            set { view = value; UpdateContent(); }
        }

        public DataTemplate ContextTemplate
        {
            get { return contextTemplate; }
            set { contextTemplate = value; UpdateContent(); }
        }

        void UpdateContent()
        {
            var row = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 0 };
            if (view != null)
                row.Children.Add(view);
            if (contextTemplate?.CreateContent() is View context)
                row.Children.Add(context);
            Content = row;
        }
    }
}
