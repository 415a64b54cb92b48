/*
 * An image button that acts as a checkbox: each click flips the bindable IsChecked value, the
 * image follows every change of that property, and listeners hear of it through an event and an
 * optional command.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class CheckBox : ImageButton
    {
        /// <summary>
        /// Binds two-way by default, so a toggle made by a click is written back to the bound
        /// source.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay);
        public static readonly BindableProperty SelectionChangeCommandProperty = BindableProperty.Create(nameof(SelectionChangeCommand), typeof(ICommand), typeof(CheckBox), null, BindingMode.OneWay);
       
        public event EventHandler OnCheckBoxStateChanged;
        public CheckBox()
        {
            Clicked += HandleCheckBoxClick;
            // Starts with the unchecked image to match the false default of IsChecked.
            Source = ImageSource.FromFile("ic_checkbox_unchecked.png");
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public ICommand SelectionChangeCommand
        {
            get => (ICommand)GetValue(SelectionChangeCommandProperty);
            set => SetValue(SelectionChangeCommandProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);
            // The image is swapped here rather than in the click handler, so it also follows
            // values set by a binding or by code.
            if (propertyName == IsCheckedProperty.PropertyName)
            {
                Source = ImageSource.FromFile(IsChecked ? "ic_checkbox_checked.png" : "ic_checkbox_unchecked.png");
            }

        }

        private void HandleCheckBoxClick(object sender, EventArgs e)
        {
            // The value flips first, so the event and the command see the new state: clicking an
            // unchecked box executes the command with true.
            IsChecked = !IsChecked;
            OnCheckBoxStateChanged?.Invoke(this, e);
            if (SelectionChangeCommand?.CanExecute(IsChecked) ?? false)
            {
                SelectionChangeCommand?.Execute(IsChecked);
            }                                       
        }

        ~CheckBox()
        {
            Clicked -= HandleCheckBoxClick;
        }
    }   
}
