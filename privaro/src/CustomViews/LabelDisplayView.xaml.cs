/*
 * Shows a bindable collection of strings as removable LabelView chips inside labelContainerLayout
 * and keeps the chips in step with that collection. Setting ItemsSource rebuilds every chip and
 * subscribes to the collection's CollectionChanged, after which Add and Remove notifications
 * insert or delete single chips. A chip's close button removes its text from the collection and
 * its view. IsEnabledStyle switches whether the chips and the add button take input and swaps the
 * frame style, and Dispose unsubscribes from the current collection.
 */
using System;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Specialized;

namespace privaro.CustomViews
{
    public partial class LabelDisplayView : ContentView, IDisposable
    {
        /// <summary>
        /// On each new value, ItemsSourceChanged unhooks the previous collection and LoadLabelData
        /// rebuilds the chips and hooks the new one.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            nameof(ItemsSource),
            typeof(ObservableCollection<string>),
            typeof(LabelDisplayView),
            null,
            BindingMode.TwoWay,
            propertyChanged: ItemsSourceChanged);

        /// <summary>
        /// Its propertyChanged callback runs only when the value changes, so the false default
        /// never calls UpdateAppearanceStyle and the XAML appearance stays until the property is
        /// first set to true.
        /// </summary>
        public static readonly BindableProperty IsEnabledStyleProperty = BindableProperty.Create(
            nameof(IsEnabledStyle),
            typeof(bool),
            typeof(LabelDisplayView),
            false,
            BindingMode.TwoWay,
            propertyChanged: AppearanceChanged);

        public ObservableCollection<string> ItemsSource
        {
            get => (ObservableCollection<string>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public bool IsEnabledStyle
        {
            get => (bool)GetValue(IsEnabledStyleProperty);
            set => SetValue(IsEnabledStyleProperty, value);
        }

        /// <summary>
        /// Handlers are attached directly to the add button's Clicked event, so this view only
        /// forwards the click and adds no item itself.
        /// </summary>
        public event EventHandler OnAddButtonClick
        {
            add => labelAddButton.Clicked += value;
            remove => labelAddButton.Clicked -= value;
        }

        public LabelDisplayView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only Add and Remove are handled, and added items go to the front whatever their index:
        /// adding "a" then "b" to an empty collection shows b, a while the collection holds a, b.
        /// </summary>
        void ItemsSourceUpdated(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                        foreach (var newItem in e.NewItems)
                        {
                            if (newItem is string)
                                AddLabelView((string)newItem, true);
                        }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                        foreach (var oldItem in e.OldItems)
                        {
                            if (oldItem is string)
                                RemoveLabelView((string)oldItem);
                        }
                    break;
            }
        }

        /// <summary>
        /// Unhooking the old collection first means only the current collection drives the chips.
        /// </summary>
        private static void ItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var sender = bindable as LabelDisplayView;
            if (sender != null && oldValue is ObservableCollection<string> oldItems)
                oldItems.CollectionChanged -= sender.ItemsSourceUpdated;
            sender?.LoadLabelData();
        }

        private static void AppearanceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is bool)
            {
                var isEnabledStyle = (bool)newValue;
                var labelDisplayView = bindable as LabelDisplayView;
                labelDisplayView?.UpdateAppearanceStyle(isEnabledStyle);
            }
        }

        /// <summary>
        /// Existing items are appended in collection order. Removing the handler before adding it
        /// leaves exactly one subscription on repeated calls, so an added item never creates two
        /// chips.
        /// </summary>
        public void LoadLabelData()
        {
            if (labelContainerLayout != null)
            {
                labelContainerLayout.Children.Clear();
                ItemsSource?.ToList().ForEach(labelItem =>
                {
                    AddLabelView(labelItem);
                });
            }
            if (ItemsSource == null)
                return;
            ItemsSource.CollectionChanged -= ItemsSourceUpdated;
            ItemsSource.CollectionChanged += ItemsSourceUpdated;
        }

        /// <summary>
        /// Removing the text from ItemsSource raises a Remove notification, and RemoveLabelView
        /// then deletes the first chip with equal text. The next line then removes this chip
        /// directly.
        /// </summary>
        void OnLabelClosed(object sender, EventArgs e)
        {
            var labelView = sender as LabelView;
            if (labelView != null)
            {
                ItemsSource.Remove(labelView.Text);
                labelContainerLayout.Children.Remove((LabelView)sender);
            }
        }

        /// <summary>
        /// Returning right after the removal stops the loop from enumerating Children after they
        /// have changed. With duplicate texts, only the first match is removed.
        /// </summary>
        void RemoveLabelView(string labelText)
        {
            foreach (var view in labelContainerLayout.Children)
            {
                var labelView = view as LabelView;
                if (labelView != null && labelView.Text.Equals(labelText))
                {
                    labelContainerLayout.Children.Remove(view);
                    return;
                }
            }
        }

        /// <summary>
        /// Each chip's close button is wired to OnLabelClosed, which ties closing a chip back to
        /// the collection.
        /// </summary>
        void AddLabelView(string labelText, bool addToFirst = false)
        {
            var labelView = new LabelView()
            {
                Text = labelText,
                OnCloseButtonClicked = OnLabelClosed
            };
            if (addToFirst)
                labelContainerLayout.Children.Insert(0, labelView);
            else
                labelContainerLayout.Children.Add(labelView);
        }

        public void Dispose()
        {
            if (ItemsSource != null)
                ItemsSource.CollectionChanged -= ItemsSourceUpdated;
        }
        /// <summary>
        /// The frame style is changed by replacing the resource under LabelDisplayViewFrameStyle
        /// with the enabled or disabled variant. The add button takes the application's
        /// PrimaryDarkButtonColor when enabled and is transparent when disabled.
        /// </summary>
        void UpdateAppearanceStyle(bool enableStyle)
        {
            labelContainerLayout.IsEnabled = enableStyle;
            labelAddButton.IsEnabled = enableStyle;
            if (enableStyle)
            {
                Resources["LabelDisplayViewFrameStyle"]
                    = Resources["LabelDisplayViewFrameEnabledStyle"];
                labelAddButton.BackgroundColor = (Color)Application.Current.Resources["PrimaryDarkButtonColor"];
            }
            else
            {
                Resources["LabelDisplayViewFrameStyle"]
                    = Resources["LabelDisplayViewFrameDisabledStyle"];
                labelAddButton.BackgroundColor = Color.Transparent;
            }
        }
    }
}
