/*
 * XAML markup extension that turns a resource key given in Text into the localized string from the
 * embedded AppResources, using the culture captured when the extension is constructed.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using privaro.Interfaces;

namespace privaro.Resource
{
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        readonly CultureInfo cultureInfo;

        const string ResourceId = "privaro.Resource.AppResources";

        public string Text { get; set; }

        public TranslateExtension()
	    {
            // Also sets AppResources.Culture for the whole app each time an extension is created.
            cultureInfo = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
            AppResources.Culture = cultureInfo;
        }

        public object ProvideValue(System.IServiceProvider serviceProvider)
        {
            var value = string.Empty;
            // A null Text yields an empty string, while a key missing from the resources yields
            // whatever GetString returns.
            if (Text != null)
            {
                var resmgr = new ResourceManager(ResourceId, typeof(TranslateExtension).GetTypeInfo().Assembly);
                value = resmgr.GetString(Text, cultureInfo);
            }
            return value;
        }
    }
}
