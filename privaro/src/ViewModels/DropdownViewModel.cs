/*
 * Backs a dropdown: it holds the option list, the selected option and display settings, and keeps
 * each option's IsSelected flag in step with SelectedOption. UpdateDropdownOptions replaces the
 * list and selects its first item; UpdateSelectedOption marks items whose title matches. A
 * ProcessSelectedOption handler can rewrite the displayed text, and subclasses set
 * _dropdownViewType and can override selection.
 */
using privaro.Constants;
using privaro.Models;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class DropdownViewModel : BaseViewModel
    {
        private List<DropdownItem> _dropdownOptions;
        public bool IncludeItemImage = false;
        public DropdownItem _selectedOption;
        public Thickness _listSpacing;
        public delegate string ProcessTextHandler(string optionText);
        /// <summary>
        /// The returned text replaces the title in SelectedOptionText; with several handlers
        /// attached, only the last handler's result is used.
        /// </summary>
        public event ProcessTextHandler ProcessSelectedOption;
        protected Constant.DropdownViewType _dropdownViewType;

        public List<DropdownItem> DropdownOptions
        {
            get => _dropdownOptions;
            set
            {
                _dropdownOptions = value;
                OnPropertyChanged(nameof(DropdownOptions));
            }
        }


        public DropdownItem SelectedOption
        {
            get => _selectedOption;
            set
            {
                _selectedOption = value;
                OnPropertyChanged(nameof(SelectedOption));
                // SelectedOptionText is computed from the selected item, so its change is raised
                // here as well.
                OnPropertyChanged(nameof(SelectedOptionText));
            }
        }

        public Thickness ListSpacing
        {
            get => _listSpacing;
            set
            {
                _listSpacing = value;
                OnPropertyChanged(nameof(ListSpacing));
            }
        }

        public bool _isSelectionAllowed = true;
        public bool IsSelectionAllowed
        {
            get => _isSelectionAllowed;
            set
            {
                _isSelectionAllowed = value;
                OnPropertyChanged(nameof(IsSelectionAllowed));
            }
        }
        public string SelectedOptionText
        {
            get
            {
                // No handler, or a null or empty result, falls back to the raw title; a handler
                // returning "A (2)" for "A" shows "A (2)". It reads _selectedOption.Title, so the
                // selection must be non-null when this is read.
                var updatedText = ProcessSelectedOption?.Invoke(_selectedOption.Title);
                if (string.IsNullOrEmpty(updatedText))
                {
                    return _selectedOption.Title;
                }
                else
                {
                    return updatedText;
                }
            }
        }

        public DropdownViewModel()
        {
            DropdownOptions = new List<DropdownItem>();
            // An empty-title placeholder gives SelectedOptionText an item to read before any
            // options are loaded.
            SelectedOption = new DropdownItem(string.Empty);
            _dropdownViewType = Constant.DropdownViewType.Standard;

        }

        public void UpdateDropdownOptions(List<DropdownItem> options)
        {
            // Clears the old list instance, which may be shared with a caller, before the new list
            // replaces it, unless the new list is that same instance.
            if (!ReferenceEquals(DropdownOptions, options))
            {
                DropdownOptions?.Clear();
            }
            UpdateDropdownWithItemOptions(options);
        }

        public void UpdateDropdownWithItemOptions(List<DropdownItem> options)
        {
            DropdownOptions = options;
            // options must not be null, since FirstOrDefault is called on it; an empty list leaves
            // the previous SelectedOption in place.
            var firstOption = DropdownOptions.FirstOrDefault();
            if (firstOption != null)
            {
                UpdateSelectedOption(firstOption);
            }
        }

        public virtual void UpdateSelectedOption(DropdownItem selectedOption)
        {
            if (selectedOption != null)
            {
                // All only visits every item here; the lambda always returns true, so iteration
                // never stops early. Matching is by Title, so every item sharing the selection's
                // title is marked selected.
                DropdownOptions.All((option) =>
                {
                    option.IsSelected = option.Title.Equals(selectedOption.Title);
                    return true;
                });
                // The given item becomes SelectedOption even when it is not one of
                // DropdownOptions.
                SelectedOption = selectedOption;
            }
        }
    }
}
