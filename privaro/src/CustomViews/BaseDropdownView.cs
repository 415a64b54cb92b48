using System;
using System.Collections.Generic;
using privaro.Extensions;
using privaro.Models;
using privaro.ViewModels;
using Xamarin.Forms;
using privaro.Utility;

namespace privaro.CustomViews
{
    /// <summary>
    /// Drop down view will be placed in the base layout, so that it can appear infront of the other elements in the view.
    /// E.g If the drop down is placed in the view, then on expanding the dropdown list the list will overlap
    /// other elements present below the dropdown container.
    /// Base layout will display the dropdown list above all other elements,when a dropdown is present in the view.
    /// </summary>
    public class BaseDropdownView: ContentView
    {
        // Is the dropdown in open state
        private bool _isDropdownExpanded;

        // Animation duration for expanding and collapsing the dropdown list
        private const uint _animateDuration = 300; 

        // For Android the list view content will be placed just upto the view bottom, hence
        // it is needed to keep sufficient space to display the list content properly.
        private const int _extraHeightConst = 3;

        // The height of the dropdown container . This will be static height for the dropdown
        protected const int _selectedViewHeight = 40;

        // The Y position of the list view when it is animated
        private const int _itemViewYConst = 2;

        // The view and view model which powers the dropdown functionalities
        protected DropdownViewModel _dropdownViewModel;

        // The ListView will display the list of dropdown items
        protected ListView _itemListView;

        // The drop down button that has the chevron icon to control the dropdown list.
        protected ImageButton _dropdownButton;

        // The container frame for dropdown list
        protected Frame _containerViewFrame;

        // The Frame containing the dropdown selected option and _containerViewFrame
        // The _containerViewFrame will slide below the selected option frame when the dropdown list is expanded.
        // We will update the selected option frame border from _frameColorConstant to _frameCollapseColorConstant
        // when the dropdown list is expanded to give a visual cue.
        protected Frame _baseViewFrame;

        // The base layout.
        private Layout layout;

        // mandate that the content of the dropdown _containerViewFrame should be animated
        private uint AnimateContentHeight
        {
            get
            {
                if (!_isDropdownExpanded)
                {
                    return 0;
                }
                else
                {
                    // Example: 6 items at height 40 with 4 visible gives 160; 2 items gives 80;
                    // collapsed gives 0.
                    return (uint)(_optionViewHeight * VisibleOptionsCount);
                }
            }
        }

        // The Color assigned for the _frameColorConstant has an opacity so that it provides a
        // shadow effect when the dropdown is expanded.
        private string _frameColorConstant = "PrimaryDarkButtonColor";

        // The collapsed frame border color should match the _selectedViewFrame color.
        protected string _frameCollapseColorConstant = "BoxViewGray";

        // The max number of option to be displayed at a time is 4
        protected int _visibleOptionsCount = 4;

        // Base height of each option is 40 .
        protected int _optionViewHeight = 40;

        // Determines the dropdown has to rotate or not, when it expand or minimizes.
        private uint DropdownButtonRotation
        {
            get
            {
                if (!_isDropdownExpanded)
                {
                    return 0;
                }
                else
                {
                    return 180;
                }
            }
        }

        // Determines the AnimateListViewHeight, _itemListView is child of _containerViewFrame,
        // Hence set slightly lesser but greater than 0, so that the content can be clipped. 
        // Otherwise ListView height would be same as ContainerFrame, and the content gets displayed.
        private uint AnimateListViewHeight
        {
            get
            {
                // The result is unsigned, so 0 is returned as it is; subtracting 1 from 0 would
                // wrap to a huge height.
                if (AnimateContentHeight <= 0)
                {
                    return AnimateContentHeight;
                }
                else
                {
                    // One less than the container, e.g. 160 becomes 159, so the frame clips the
                    // list.
                    return AnimateContentHeight - 1;
                }
            }
        }

        // Determines the number of options to be displayed in the dropdown list at a time.
        // We will show scroll interaction after 4 option is added to the dropdown list
        private int VisibleOptionsCount
        {
            get
            {
                // A null items source counts as zero items.
                if ((DropdownItemsSource?.Count ?? 0) <= _visibleOptionsCount)
                {
                    return DropdownItemsSource?.Count ?? 0;
                }
                else
                {
                    return _visibleOptionsCount;
                }
            }
        }

        /// <summary>
        /// Determines if the list is open or closed.
        /// </summary>
        public bool IsOpened
        {
            get
            {
                return _isDropdownExpanded;
            }
        }

        /// <summary>
        /// Represents the selected option in dropdown
        /// </summary>
        public DropdownItem SelectOption
        {
            get
            {
                return _dropdownViewModel.SelectedOption;
            }
            set
            {
                // Selection goes through the view model so that its selected-option handling runs.
                _dropdownViewModel.UpdateSelectedOption(value);
            }
        }

        /// <summary>
        /// Represents the option list for the dropdown
        /// </summary>
        public List<DropdownItem> DropdownItemsSource
        {
            get { return (List<DropdownItem>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        // Propagates the dropdown option selected event to ContentPage
        public event EventHandler OnDropdownOptionSelected;

        // Use this event to get the Button click events from within the dropdown view
        public event EventHandler OnDropdownButtonClicked;

        // Use this event to Process the text of the selectedOption according to your needs.
        public event DropdownViewModel.ProcessTextHandler ProcessSelectedOptionText
        {
            add
            {
                _dropdownViewModel.ProcessSelectedOption += value;
            }
            remove
            {
                _dropdownViewModel.ProcessSelectedOption -= value;
            }
        }

        // The binding property for ItemsSource
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(propertyName: "DropdownItemsSource",
            returnType: typeof(List<DropdownItem>),
            declaringType: typeof(DropdownView),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay,
            validateValue: null, propertyChanged: ItemsSourceChanged);

        protected void DropdownButtonClicked(object sender, EventArgs e)
        {
            // The view is locked while handling, so taps arriving before UnlockView are ignored.
            // Nothing happens when the view model disallows selection.
            if(_dropdownViewModel.IsSelectionAllowed && AppUtils.GetViewStatusAndLockOnce(sender))
            {
                OnDropdownButtonClicked?.Invoke(this, e);
                ExpandCollapseDropdownList(!_isDropdownExpanded);
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Keep updating the list with the changes in underlying source.
        /// </summary>
        /// <param name="bindable"></param>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        private static void ItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Runs only when a different list instance is assigned. Changing the contents of the
            // same list needs an explicit UpdateOptionDataSource call.
            BaseDropdownView dropdownView = (BaseDropdownView)bindable;
            dropdownView.UpdateOptionDataSource();
        }

        /// <summary>
        /// Method handles the dropdown items change from outside the dropdownView in subscribed page.
        /// </summary>
        public void UpdateOptionDataSource()
        {
            _dropdownViewModel.UpdateDropdownWithItemOptions(DropdownItemsSource);
        }

        /// <summary>
        /// Method sends the required animation details for expanding and collapsing dropdownView.
        /// Also calculates the required animation height for the dropdownView
        /// and the height of the list plus list view animation details,
        /// </summary>
        private void ExpandCollapseDropdownList(bool shouldExpand)
        {
            // For Android the ListView content will be cut off on the bottom side.Hence extra space required for Android.
            int listContentHeightExtra = 0;

            // Make sure the DropdownView is placed in the Base View, so that it will appear on top of all other views.
            layout?.RaiseChild(this);

            // The state is set first because AnimateContentHeight, AnimateListViewHeight and
            // DropdownButtonRotation all read it.
            _isDropdownExpanded = shouldExpand;
            if (_isDropdownExpanded)
            {
                listContentHeightExtra = (Device.RuntimePlatform == "Android") ? _extraHeightConst : 0;

                // Expansion will allow _containerViewFrame to appear below the _selectedViewFrame
                // Set the _frameCollapseColor to match with the _selectedViewFrame color
                _baseViewFrame.BorderColor = (Color)Application.Current.Resources[_frameColorConstant];

                // As we have used animation to expand and collapse, we need to use a the mechanism to animate border color
                // In order to give a visual expression.
                _containerViewFrame.ColorTo(Color.Transparent, (Color)Application.Current.Resources[_frameColorConstant], c => _containerViewFrame.BorderColor = c, _animateDuration);
            }
            else
            {
                // Collapsing will allow only _selectedViewFrame to appear
                // Animate the border color back to transparent to give visual expression
                _containerViewFrame.ColorTo((Color)Application.Current.Resources[_frameColorConstant], Color.Transparent, c => _containerViewFrame.BorderColor = c, _animateDuration);

                // Set dropdownSelectedView border color to give visual expression
                _baseViewFrame.BorderColor = (Color)Application.Current.Resources[_frameCollapseColorConstant];
            }

            // Animate the Layout height
            this.LayoutTo(new Rectangle(X, Y, Width, _selectedViewHeight + AnimateContentHeight), _animateDuration);

            // Example on Android when expanded with 4 visible options: 159 - 3 = 156. When
            // collapsing, the extra is 0.
            _itemListView?.LayoutTo(new Rectangle(_itemListView.X, _itemViewYConst, _itemListView.Width, AnimateListViewHeight - listContentHeightExtra), _animateDuration);
            // Animate the DropdownButton rotation
            _dropdownButton.RotateTo(DropdownButtonRotation, _animateDuration);
            // Clipping hides list content that falls outside the container while the heights
            // animate.
            _containerViewFrame.IsClippedToBounds = true;
        }

        /// <summary>
        /// Gets called,when an option is selected from the list. Invokes the OnDropdownOptionSelected event.
        /// </summary>
        protected void DropdownOptionItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item is DropdownItem option)
            {
                SelectOption = option;
                OnDropdownOptionSelected?.Invoke(this, e);
            }

            // The list collapses even when the tapped item is not a DropdownItem.
            ExpandCollapseDropdownList(false);
        }

        /// <summary>
        /// Ascertain the Dropdown View is placed in the Base Layout
        /// This Layout ensures the Dropdown View stays on top of all other components
        /// </summary>
        /// <param name="layout"> The base layout that should add the Dropdown view</param>
        public void ConfigureView(Layout layout)
        {
            // The layout is kept so each later expand raises this view above its siblings again.
            this.layout = layout;
            layout?.RaiseChild(this);
        }

        /// <summary>
        /// Collapse the drop down, if it is expanded
        /// </summary>
        public void CollapseDropdownList()
        {
            // This avoids replaying the collapse animation and border colour change when the list
            // is already closed.
            if (_isDropdownExpanded)
            {
                ExpandCollapseDropdownList(false);
            }
        }
    }
}
