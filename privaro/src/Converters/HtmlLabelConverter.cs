using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using privaro.Constants;
using Xamarin.Forms;

namespace privaro.Converters
{
    /// <summary>
    /// Turns an HTML string into formatted text. Each link (a tag with href) becomes an underlined
    /// span whose tap sends its href as the "HTMLLinkClicked" message, with the href string as
    /// sender; br tags become line breaks, other tags are dropped and entities decoded.
    /// </summary>
    public class HtmlLabelConverter : IValueConverter
    {
        private static readonly Regex _linkRegex = new Regex("<a\\s[^>]*href\\s*=\\s*[\"']([^\"']*)[\"'][^>]*>(.*?)</a\\s*>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex _lineBreakRegex = new Regex("<br\\s*/?>", RegexOptions.IgnoreCase);
        private static readonly Regex _tagRegex = new Regex("<[^>]*>");

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var formattedString = new FormattedString();
            var html = value as string ?? string.Empty;

            int position = 0;
            foreach (Match link in _linkRegex.Matches(html))
            {
                AddTextSpan(formattedString, html.Substring(position, link.Index - position));
                AddLinkSpan(formattedString, link.Groups[1].Value, link.Groups[2].Value);
                position = link.Index + link.Length;
            }
            AddTextSpan(formattedString, html.Substring(position));

            return formattedString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static string ToPlainText(string html)
        {
            return WebUtility.HtmlDecode(_tagRegex.Replace(_lineBreakRegex.Replace(html, Environment.NewLine), string.Empty));
        }

        private static void AddTextSpan(FormattedString formattedString, string html)
        {
            var text = ToPlainText(html);
            if (text.Length > 0)
            {
                formattedString.Spans.Add(new Span { Text = text });
            }
        }

        private static void AddLinkSpan(FormattedString formattedString, string href, string html)
        {
            var linkSpan = new Span { Text = ToPlainText(html), TextDecorations = TextDecorations.Underline };
            var linkTapGesture = new TapGestureRecognizer();
            linkTapGesture.Tapped += (sender, e) => MessagingCenter.Send(href, Constant.HTMLLinkClicked);
            linkSpan.GestureRecognizers.Add(linkTapGesture);
            formattedString.Spans.Add(linkSpan);
        }
    }
}
