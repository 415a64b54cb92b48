using System;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    /// <summary>
    /// A tag: its text and a close button, which calls OnCloseButtonClicked with this view as
    /// sender.
    /// </summary>
    public class LabelView : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(LabelView), string.Empty);

        public EventHandler OnCloseButtonClicked;

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public LabelView()
        {
            var textLabel = new Label { VerticalTextAlignment = TextAlignment.Center };
            textLabel.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));

            var closeButton = new ImageButton
            {
                Source = "ic_close_label.png",
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Center
            };
            closeButton.Clicked += (sender, e) => OnCloseButtonClicked?.Invoke(this, e);

            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { textLabel, closeButton }
            };
        }
    }
}
