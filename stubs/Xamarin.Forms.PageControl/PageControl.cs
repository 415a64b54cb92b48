// Stand-in for Xamarin.Forms.PageControl's PageControl: a row of indicator images, one per item, the one at Position shown with SelectedIndicator.
using System.Collections;

namespace Xamarin.Forms.PageControl
{
    public class PageControl : StackLayout
    {
        public static readonly BindableProperty ShowIndicatorProperty = Create(nameof(ShowIndicator), typeof(bool), true);
        public static readonly BindableProperty SelectedIndicatorProperty = Create(nameof(SelectedIndicator), typeof(string), null);
        public static readonly BindableProperty UnselectedIndicatorProperty = Create(nameof(UnselectedIndicator), typeof(string), null);
        public static readonly BindableProperty PositionProperty = Create(nameof(Position), typeof(int), 0);
        public static readonly BindableProperty ItemsSourceProperty = Create(nameof(ItemsSource), typeof(IEnumerable), null);

        double indicatorHeight, indicatorWidth;

        public PageControl()
        {
            Orientation = StackOrientation.Horizontal;
        }

        public bool ShowIndicator => (bool)GetValue(ShowIndicatorProperty);

        public string SelectedIndicator => (string)GetValue(SelectedIndicatorProperty);

        public string UnselectedIndicator => (string)GetValue(UnselectedIndicatorProperty);

        public int Position => (int)GetValue(PositionProperty);

        public IEnumerable ItemsSource => (IEnumerable)GetValue(ItemsSourceProperty);

        public double IndicatorHeight
        {
            get { return indicatorHeight; }
            set { indicatorHeight = value; UpdateIndicators(); }
        }

        public double IndicatorWidth
        {
            get { return indicatorWidth; }
            set { indicatorWidth = value; UpdateIndicators(); }
        }

        static BindableProperty Create(string name, System.Type type, object defaultValue)
        {
            return BindableProperty.Create(name, type, typeof(PageControl), defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => ((PageControl)bindable).UpdateIndicators());
        }

        void UpdateIndicators()
        {
            Children.Clear();
            if (!ShowIndicator || ItemsSource == null)
                return;
            var index = 0;
            foreach (var item in ItemsSource)
            {
                Children.Add(new Image
                {
                    Source = index++ == Position ? SelectedIndicator : UnselectedIndicator,
                    HeightRequest = indicatorHeight,
                    WidthRequest = indicatorWidth
                });
            }
        }
    }
}
