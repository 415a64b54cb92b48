/*
 * Builds, in code, the row cell for the scanner list: a rounded, shadowed frame whose background
 * follows the item's IsSelected value, holding the scanner name and connected time side by side
 * above a signal image. Sizes, margins, styles and the selected colour are looked up by key, first
 * in the page's resources and then in the application's. Any missing key throws while the row is
 * being built.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    public partial class ScannerConnectPage : BaseContentPage
    {
		/// <summary>
		/// Page resources are searched before application resources, so a page entry shadows an
		/// application entry with the same key; a key found in neither throws a XamlParseException
		/// carrying empty line info.
		/// </summary>
		object FindStaticResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out object value))
				return value;
			if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;
			throw new XamlParseException($"StaticResource not found for key {key}", new XmlLineInfo());
		}

		/// <summary>
		/// Each call builds a new cell tree. The bindings have no source set, so they resolve
		/// against whatever BindingContext the cell receives.
		/// </summary>
		object LoadDataTemplate()
		{
			ViewCell customDataTemplate = new ViewCell();
			NameScope namescope = new NameScope ();
			NameScope.SetNameScope (customDataTemplate, namescope);
			// The resource values are unboxed with direct casts, so a key that holds a different
			// type (say an int where Thickness is expected) throws InvalidCastException.
			Frame scannerFrame = new Frame
			{
				CornerRadius = 15,
				HasShadow = true,
				Padding = (Thickness)FindStaticResource("ScannerItemPadding"),
				Margin = (Thickness)FindStaticResource("ScannerItemFrameMargin"),
				HeightRequest = (double)FindStaticResource("ScannerItemFrameHeight"),
				BorderColor = Color.White,
				Triggers =
				{
					new DataTrigger(typeof(Frame))
					{
						// One trigger for each state, so deselecting a row puts its background
						// back to white rather than leaving the highlight on.
						Binding = new Binding("IsSelected"),
						Value = "false",
						Setters =
						{
							new Setter
							{
								Property = VisualElement.BackgroundColorProperty,
								Value = Color.White,
							}
						},
					},
					new DataTrigger(typeof(Frame))
					{
						Binding = new Binding("IsSelected"),
						Value = "true",
						Setters =
						{
							new Setter
							{
								Property = VisualElement.BackgroundColorProperty,
								Value = FindStaticResource("PrimaryThemeLightColor"),
							}
						},
					}
				}
			};
			StackLayout verticalStackLayoutVerticalHolder = new StackLayout
			{
				Padding = (Thickness)FindStaticResource("ScannerItemStackMargin"),
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical
			};
			StackLayout horizontalStackLayoutHorizontalSubHolder = new StackLayout { 
				Orientation = StackOrientation.Horizontal, 
				HorizontalOptions = LayoutOptions.FillAndExpand, 
				Padding = new Thickness(0), 
				Margin = new Thickness(0) };
			Label lblScannerName = new Label
			{
				AutomationId = "ScannerName",
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				Margin = (Thickness)FindStaticResource("ScannerListItemMargin")
			};
			lblScannerName.SetBinding(Label.TextProperty, new Binding("ScannerName"));
			// Values set directly above take precedence over any the style sets for the same
			// properties.
			lblScannerName.Style = (Style)FindStaticResource("ScannerItemStyle");

			horizontalStackLayoutHorizontalSubHolder.Children.Add(lblScannerName);

			Label lblScannerTime = new Label
			{
				AutomationId = "ScannerConnectedDate",
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
				VerticalTextAlignment = TextAlignment.Center,
				Margin = (Thickness)FindStaticResource("ScannerListItemMargin")
			};
			lblScannerTime.SetBinding(Label.TextProperty, new Binding("ConnectedDateTime"));
			lblScannerTime.Style = (Style)FindStaticResource("ScannerItemSubTitleStyle");

			horizontalStackLayoutHorizontalSubHolder.Children.Add(lblScannerTime);

			verticalStackLayoutVerticalHolder.Children.Add(horizontalStackLayoutHorizontalSubHolder);

			Image img = new Image
			{
				AutomationId = "ScannerImage",
				HorizontalOptions = LayoutOptions.EndAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
			};
			// The item's ScannerStrength value goes straight to Source, so it must be something
			// Source accepts, such as an ImageSource.
			img.SetBinding(Image.SourceProperty, new Binding("ScannerStrength"));

			verticalStackLayoutVerticalHolder.Children.Add(img);

			scannerFrame.Content = verticalStackLayoutVerticalHolder;

			customDataTemplate.View = scannerFrame;

			return customDataTemplate;
		}
	}
}
