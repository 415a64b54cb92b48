/*
 * Shows a row of tappable star image buttons and keeps the chosen rating in a bindable property.
 * The constructor builds a one-row grid and fills it with one RatingButton per star, each with a
 * Position index. Each button's Clicked handler goes to the view. A tap sets RatingValue and
 * lights that star and every star before it. The finalizer detaches the handlers it attached.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace privaro.CustomViews
{
    public class RatingView : ContentView
    {
        public static readonly BindableProperty RatingValueProperty =
            BindableProperty.Create(nameof(RatingValue), 
                typeof(int), 
                typeof(RatingView), 
                0, 
                propertyChanged: null, 
                defaultValueCreator: null);

        /// <summary>
        /// Only a star tap writes this value. Setting it directly does not change which star images
        /// are shown, because the property has no change callback.
        /// </summary>
        public int RatingValue
        {
            set => SetValue(RatingValueProperty, value);
            get
            {
                var value = GetValue(RatingValueProperty);
                return (int)value;
            }
        }

        const int _maxRatingCount = 5;
        const int _standardHeight = 50;

        Grid _contentLayout;
        List<RatingButton> _ratingButtons;
        double _starButtonSize;
        int _ratingCount;

        /// <summary>
        /// Builds the grid here, because PopulateRatingView adds rows, columns and children to it.
        /// Calling that method again would add another full set of stars.
        /// </summary>
        public RatingView(int ratingCount = _maxRatingCount)
        {
            _contentLayout = new Grid
            {
                HeightRequest = _standardHeight,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            _ratingButtons = new List<RatingButton>();
            _starButtonSize = 30;

            PopulateRatingView(ratingCount);
        }

        void PopulateRatingView(int ratingCount)
        {
            // Counts outside 1 to 5 fall back to the maximum. For example, 0 or 7 both give five
            // stars.
            if (ratingCount > 5 || ratingCount <= 0)
                _ratingCount = _maxRatingCount;
            else
                _ratingCount = ratingCount;

            _contentLayout.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Star),
            });

            for(int i = 0; i < _ratingCount; i++)
            {
                // Every column gets the same star weight of 1/_ratingCount (0.2 for five stars),
                // so the stars share the width evenly.
                _contentLayout.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength((float)1/_ratingCount, GridUnitType.Star)
                });

                var ratingButton = new RatingButton
                {
                    HeightRequest = _starButtonSize,
                    WidthRequest = _starButtonSize,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Position = i,
                    IsSelected = false,
                    BackgroundColor = Color.Transparent,
                    Aspect = Aspect.AspectFit
                };

                ratingButton.Clicked += OnRatingButtonClicked;

                _contentLayout.Children.Add(ratingButton, i, 0);
                _ratingButtons.Add(ratingButton);
            }

            Content = _contentLayout;
        }

        void OnRatingButtonClicked(object sender, EventArgs e)
        {
            var selectedRatingButton = sender as RatingButton;
            if (selectedRatingButton != null)
            {
                // Position is zero-based, so the rating is one higher. For example, tapping the
                // third star (Position 2) gives RatingValue 3, and stars 0 to 2 become selected.
                RatingValue = selectedRatingButton.Position + 1;
                // Adjusting Stars status
                for(int i = 0; i < _ratingCount; i++)
                {
                    _ratingButtons[i].IsSelected = _ratingButtons[i].Position <= selectedRatingButton.Position;
                }
            }
        }

        /// <summary>
        /// Detaches the Clicked handlers added during population. Any exception thrown during this
        /// cleanup is swallowed.
        /// </summary>
        ~RatingView()
        {
            try
            {
                _ratingButtons?.ForEach((button) =>
                {
                    button.Clicked -= OnRatingButtonClicked;
                });

                _ratingButtons?.Clear();
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// A star image whose picture follows IsSelected. Position is its zero-based column, set by
    /// RatingView and compared on each tap.
    /// </summary>
    public class RatingButton : ImageButton
    {
        public int Position;
        bool _isSelected;

        public bool IsSelected
        {
            set
            {
                _isSelected = value;
                if (_isSelected)
                    this.Source = "ic_star_selected.png";
                else
                    this.Source = "ic_star.png";
            }
            get
            {
                return _isSelected;
            }
        }
    }
}
