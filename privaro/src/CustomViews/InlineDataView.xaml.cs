/*
 * A Xamarin.Forms content view that shows a key label and a value label, with a separator line and
 * a detail icon. Bindable properties hold the text, font family, size and colour of each label and
 * whether the separator is visible. Text changes reach the labels through the OnPropertyChanged
 * override. Styling changes go through static propertyChanged callbacks, which type-check the new
 * value before writing it to the matching named label. OnDataViewTapped passes its sender and
 * arguments on to subscribers of OnViewTapped.
 */
using System;

using Xamarin.Forms;

namespace privaro.CustomViews
{
	public partial class InlineDataView : ContentView
	{
        /// <summary>
        /// KeyTitle and ValueTitle have no propertyChanged callback; their labels are updated by
        /// the OnPropertyChanged override further down.
        /// </summary>
        public static readonly BindableProperty KeyTitleProperty = BindableProperty.Create(propertyName: nameof(KeyTitle), returnType: typeof(string), declaringType: typeof(InlineDataView));
        public static readonly BindableProperty ValueTitleProperty = BindableProperty.Create(propertyName: nameof(ValueTitle), returnType: typeof(string), declaringType: typeof(InlineDataView));
        public static readonly BindableProperty KeyTitleFontFamilyProperty = BindableProperty.Create(propertyName: nameof(KeyTitleFontFamily), returnType: typeof(string), declaringType: typeof(InlineDataView), propertyChanged: OnKeyTitleFontPropertyChanged);
        public static readonly BindableProperty ValueTitleFontFamilyProperty = BindableProperty.Create(propertyName: nameof(ValueTitleFontFamily), returnType: typeof(string), declaringType: typeof(InlineDataView), propertyChanged: OnValueTitleFontPropertyChanged);
        /// <summary>
        /// The default is 0f, and the callback runs only when the value changes, so the label keeps
        /// its markup font size until a different value is set.
        /// </summary>
        public static readonly BindableProperty KeyTitleFontSizeProperty = BindableProperty.Create(propertyName: nameof(KeyTitleFontSize), returnType: typeof(float), declaringType: typeof(InlineDataView), defaultValue: 0f, propertyChanged: OnKeyTitleFontSizePropertyChanged);
        public static readonly BindableProperty ValueTitleFontSizeProperty = BindableProperty.Create(propertyName: nameof(ValueTitleFontSize), returnType: typeof(float), declaringType: typeof(InlineDataView), defaultValue: 0f, propertyChanged: OnValueTitleFontSizePropertyChanged);
        public static readonly BindableProperty KeyTitleFontColorProperty = BindableProperty.Create(propertyName: nameof(KeyTitleFontColor), returnType: typeof(Color), declaringType: typeof(InlineDataView), propertyChanged: OnKeyTitleFontColorPropertyChanged);
        public static readonly BindableProperty ValueTitleFontColorProperty = BindableProperty.Create(propertyName: nameof(ValueTitleFontColor), returnType: typeof(Color), declaringType: typeof(InlineDataView), propertyChanged: OnValueTitleFontColorPropertyChanged);
        /// <summary>
        /// The separator defaults to visible, so the callback first runs when the property is set
        /// to false and hides SeparatorLineView.
        /// </summary>
        public static readonly BindableProperty BottomLineVisibilityProperty = BindableProperty.Create(nameof(BottomLineVisibility), typeof(bool), typeof(InlineDataView), true, propertyChanged: OnBottomLineVisibilityChanged);

        public string KeyTitle
        {
            get => (string)GetValue(KeyTitleProperty);
            set => SetValue(KeyTitleProperty, value);
        }

        public string ValueTitle
        {
            get => (string)GetValue(ValueTitleProperty);
            set => SetValue(ValueTitleProperty, value);
        }

        public string KeyTitleFontFamily
        {
            get => (string)GetValue(KeyTitleFontFamilyProperty);
            set => SetValue(KeyTitleFontFamilyProperty, value);
        }

        public string ValueTitleFontFamily
        {
            get => (string)GetValue(ValueTitleFontFamilyProperty);
            set => SetValue(ValueTitleFontFamilyProperty, value);
        }

        public float KeyTitleFontSize
        {
            get => (float)GetValue(KeyTitleFontSizeProperty);
            set => SetValue(KeyTitleFontSizeProperty, value);
        }

        public float ValueTitleFontSize
        {
            get => (float)GetValue(ValueTitleFontSizeProperty);
            set => SetValue(ValueTitleFontSizeProperty, value);
        }

        public Color KeyTitleFontColor
        {
            get => (Color)GetValue(KeyTitleFontColorProperty);
            set => SetValue(KeyTitleFontColorProperty, value);
        }

        public Color ValueTitleFontColor
        {
            get => (Color)GetValue(ValueTitleFontColorProperty);
            set => SetValue(ValueTitleFontColorProperty, value);
        }

        public bool BottomLineVisibility
        {
            get => (bool)GetValue(BottomLineVisibilityProperty);
            set => SetValue(BottomLineVisibilityProperty, value);
        }

        public InlineDataView()
        {
            // Creates the named elements (KeyTitleLabel, ValueTitleLabel, DetailIconImage,
            // SeparatorLineView) that the override and callbacks write to.
            InitializeComponent();
        }

        /// <summary>
        /// Private backing delegate: the public event's custom accessors only add and remove
        /// handlers here, so only this class can raise the event.
        /// </summary>
        private event EventHandler _viewTapHandler;
        public event EventHandler OnViewTapped
        {
            add
            {
                _viewTapHandler += value;
            }
            remove
            {
                _viewTapHandler -= value;
            }
        }


        /// <summary>
        /// Each property name is checked separately against the bindable property names, and any
        /// other property passes through with only the base behaviour.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == KeyTitleProperty.PropertyName)
            {
                // Null is copied as-is, so clearing KeyTitle clears the label text.
                KeyTitleLabel.Text = KeyTitle;
            }

            if (propertyName == ValueTitleProperty.PropertyName)
            {
                ValueTitleLabel.Text = ValueTitle;

                // Any change to ValueTitle, even to null or an empty string, shows the value label
                // and hides DetailIconImage. Nothing here shows the icon again afterwards.
                ValueTitleLabel.IsVisible = true;
                DetailIconImage.IsVisible = false;
            }
        }

        private void OnDataViewTapped(object sender, EventArgs e)
        {
            // With no subscribers the tap is dropped. The original sender is passed on rather than
            // this view.
            _viewTapHandler?.Invoke(sender, e);
        }

        private static void OnKeyTitleFontPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // A null font family fails the `is string` test, so clearing the property leaves the
            // label's previous font family in place.
            if (newValue is string && bindable is InlineDataView control)
            {
                control.KeyTitleLabel.FontFamily = (string)newValue;
            }
        }
        private static void OnValueTitleFontPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is string && bindable is InlineDataView control)
            {
                control.ValueTitleLabel.FontFamily = (string)newValue;
            }
        }

        private static void OnKeyTitleFontSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Only a boxed float passes the check, and any other runtime type leaves the label's
            // size unchanged. For example, setting 18f gives KeyTitleLabel.FontSize 18.
            if (newValue is float && bindable is InlineDataView control)
            {
                control.KeyTitleLabel.FontSize = (float)newValue;
            }
        }
        private static void OnValueTitleFontSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is float && bindable is InlineDataView control)
            {
                control.ValueTitleLabel.FontSize = (float)newValue;
            }
        }

        private static void OnKeyTitleFontColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Color is a value type, so this check rejects only values of another type, not unset
            // colours.
            if (newValue is Color && bindable is InlineDataView control)
            {
                control.KeyTitleLabel.TextColor = (Color)newValue;
            }
        }
        private static void OnValueTitleFontColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (newValue is Color && bindable is InlineDataView control)
            {
                control.ValueTitleLabel.TextColor = (Color)newValue;
            }
        }

        private static void OnBottomLineVisibilityChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The bool check means the separator follows each true/false change exactly, and no
            // other value is applied.
            if (newValue is bool && bindable is InlineDataView control)
            {
                control.SeparatorLineView.IsVisible = (bool)newValue;
            }
        }
    }
}
