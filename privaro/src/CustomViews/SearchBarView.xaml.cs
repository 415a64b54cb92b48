/*
 * Wraps a single entry from this view's XAML as a search field. The placeholder bindable property
 * reaches the entry through a change callback. Focus events are passed straight through to the
 * entry's own events, while text changes are raised again with search-specific arguments. Pressing
 * return takes focus away from the entry.
 */
using privaro.EventArguments;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchBarView : ContentView
    {
        public static readonly BindableProperty PlaceholderTextProperty =
        BindableProperty.Create(nameof(PlaceholderText),
            typeof(string),
            typeof(CustomNavigationBar),
            string.Empty,
            propertyChanged: OnPlaceholderTextChanged);

        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        public event EventHandler<SearchBarEventArgs> OnSearchTextChanged;
        /// <summary>
        /// Handlers are attached to the entry itself, so their sender is the entry rather than this
        /// view.
        /// </summary>
        public event EventHandler<FocusEventArgs> OnSearchTextFocused
        {
            add
            {
                searchFieldEntry.Focused += value;
            }
            remove
            {
                searchFieldEntry.Focused -= value;
            }
        }
        public event EventHandler<FocusEventArgs> OnSearchTextUnFocused
        {
            add
            {
                searchFieldEntry.Unfocused += value;
            }
            remove
            {
                searchFieldEntry.Unfocused -= value;
            }
        }

        public SearchBarView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates searchFieldEntry.
            searchFieldEntry.ReturnCommand = new Command(SearchFieldEditingDone);
        } 
        
        private void SearchTextChanged(object sender, TextChangedEventArgs e)
        {
            // The original sender is kept, and null arguments become empty text.
            OnSearchTextChanged?.Invoke(sender, new SearchBarEventArgs(e?.NewTextValue ?? string.Empty));
        }

        public void SearchFieldEditingDone()
        {
            searchFieldEntry.Unfocus();
        }

        static void OnPlaceholderTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Null or non-string values are ignored, so the entry keeps its previous placeholder.
            if (bindable is SearchBarView view && newValue is string stringValue)
            {
                view.searchFieldEntry.Placeholder = stringValue;
            }
        }
    }
}
