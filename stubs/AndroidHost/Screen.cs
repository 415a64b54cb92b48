// Stands in for the phone's screen: what the app shows (page, popup, alert), read as numbered lines of text that can be tapped or typed into.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    /// <summary>One numbered line on the screen, with what a tap or typing on it does (null: nothing).</summary>
    public sealed class ScreenItem
    {
        public ScreenItem(string text, Action tap, Action<string> type)
        {
            Text = text;
            Tap = tap;
            Type = type;
        }

        public string Text { get; }

        public Action Tap { get; }

        public Action<string> Type { get; }
    }

    /// <summary>
    /// What is on the screen: the page on top (the top modal page, else the main page, down through
    /// navigation pages to their current page), the top popup over it, and the top alert over both.
    /// Only the topmost of these takes taps, as on a phone.
    /// </summary>
    public sealed class Screen
    {
        static readonly ConditionalWeakTable<TapGestureRecognizer, StrongBox<int>> TapCounts = new ConditionalWeakTable<TapGestureRecognizer, StrongBox<int>>();

        readonly List<ScreenItem> _items = new List<ScreenItem>();
        readonly StringBuilder _text = new StringBuilder();

        Screen()
        {
        }

        public Page Page { get; private set; }

        public PopupPage Popup { get; private set; }

        public AlertArguments Alert { get; private set; }

        public IReadOnlyList<ScreenItem> Items => _items;

        public string Text => _text.ToString();

        /// <summary>A screen of the phone's own (home screen, settings) or of another app, to be filled by the phone.</summary>
        internal static Screen OfSystem(string title)
        {
            var screen = new Screen();
            screen.Line($"== {title} ==");
            return screen;
        }

        public static Screen Read(Application application, IReadOnlyList<PopupPage> popups, AlertArguments alert)
        {
            var screen = new Screen { Page = CurrentPage(application), Popup = popups.LastOrDefault(), Alert = alert };
            var page = screen.Page;
            screen.Line($"== {page?.GetType().Name}{(string.IsNullOrEmpty(page?.Title) ? "" : ": " + page.Title)} ==");
            if (alert != null)
            {
                screen.Line($"-- alert: {alert.Title} --");
                screen.Line(alert.Message);
                if (alert.Accept != null)
                {
                    screen.Add("[alert button] " + alert.Accept, () => alert.SetResult(true), null);
                }
                screen.Add("[alert button] " + alert.Cancel, () => alert.SetResult(false), null);
            }
            else if (screen.Popup != null)
            {
                screen.Line($"-- popup: {screen.Popup.GetType().Name} --");
                screen.Walk(screen.Popup, false);
            }
            else if (page != null)
            {
                screen.Walk(page, false);
            }
            return screen;
        }

        /// <summary>The pages on screen, outermost first: the top modal page or main page, and the current page of each navigation page below it.</summary>
        static IEnumerable<Page> ShownPages(Application application)
        {
            var modals = application.NavigationProxy.ModalStack;
            for (var page = modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage; page != null; page = (page as NavigationPage)?.CurrentPage)
            {
                yield return page;
            }
        }

        static Page CurrentPage(Application application)
        {
            return ShownPages(application).LastOrDefault();
        }

        internal void Line(string text)
        {
            _text.AppendLine("     " + text);
        }

        internal void Add(string text, Action tap, Action<string> type)
        {
            _items.Add(new ScreenItem(text, tap, type));
            _text.AppendLine($"{_items.Count,3}  {text}");
        }

        /// <summary>
        /// Adds the element's line, if it shows one, then its children's. In list rows, whose
        /// texts are on the row's own line, only what can be tapped or typed into is added.
        /// </summary>
        void Walk(Element element, bool inRow)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            var view = element as View;
            var tappable = view != null && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            if (tappable)
            {
                var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().Max(gesture => gesture.NumberOfTapsRequired);
                Add((taps > 1 ? $"[tap {taps} times] " : "[tap] ") + Summary(view), () =>
                {
                    foreach (var gesture in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                    {
                        // A gesture that wants several taps fires on every so many taps.
                        var count = TapCounts.GetOrCreateValue(gesture);
                        if (++count.Value % Math.Max(1, gesture.NumberOfTapsRequired) == 0)
                        {
                            gesture.SendTapped(view);
                        }
                    }
                }, null);
            }
            switch (element)
            {
                case Label label:
                    if (!inRow && !tappable && !string.IsNullOrEmpty(TextOf(label)))
                    {
                        Add(TextOf(label), null, null);
                    }
                    return;
                case Button button:
                    Add($"[button{Disabled(button)}] {button.Text}", () => button.SendClicked(), null);
                    return;
                case ImageButton imageButton:
                    Add($"[image button{Disabled(imageButton)}] {FileOf(imageButton.Source) ?? "(blank)"}", () => imageButton.SendClicked(), null);
                    return;
                case Entry entry:
                    Add($"[entry{Disabled(entry)}] {(string.IsNullOrEmpty(entry.Text) ? "(" + entry.Placeholder + ")" : entry.IsPassword ? "****" : entry.Text)}", null, text =>
                    {
                        entry.Text = text;
                        entry.SendCompleted();
                    });
                    return;
                case Editor editor:
                    Add($"[editor{Disabled(editor)}] {(string.IsNullOrEmpty(editor.Text) ? "(" + editor.Placeholder + ")" : editor.Text)}", null, text => editor.Text = text);
                    return;
                case Switch toggle:
                    Add($"[switch{Disabled(toggle)}] {(toggle.IsToggled ? "on" : "off")}", () => toggle.IsToggled = !toggle.IsToggled, null);
                    return;
                case privaro.CustomViews.ToggleSwitch toggleSwitch:
                    Add($"[switch{Disabled(toggleSwitch)}] {(toggleSwitch.IsToggled ? "on" : "off")}", () => toggleSwitch.IsToggled = !toggleSwitch.IsToggled, null);
                    return;
                case CheckBox checkBox:
                    Add($"[check box{Disabled(checkBox)}] {(checkBox.IsChecked ? "on" : "off")}", () => checkBox.IsChecked = !checkBox.IsChecked, null);
                    return;
                case WebView _:
                    Add("[web view]", null, null);
                    return;
                case ListView listView:
                    WalkRows(listView);
                    return;
                case CollectionView collectionView:
                    WalkRows(collectionView);
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                Walk(child, inRow);
            }
        }

        /// <summary>A ListView's rows: its cells, each tapped as the list reports a row tap.</summary>
        void WalkRows(ListView listView)
        {
            var cells = ((ITemplatedItemsView<Cell>)listView).TemplatedItems;
            var rows = listView.IsGroupingEnabled ? cells.Cast<ITemplatedItemsList<Cell>>().SelectMany(group => group.Cast<Cell>()) : cells.Cast<Cell>();
            var index = 0;
            foreach (var cell in rows.ToList())
            {
                var row = index++;
                var content = (cell as ViewCell)?.View;
                var text = content != null ? Summary(content) : (cell as TextCell)?.Text ?? cell.BindingContext?.ToString();
                Add("[row] " + text, () => listView.NotifyRowTapped(row, cell), null);
                if (content != null)
                {
                    Walk(content, true);
                }
            }
        }

        /// <summary>
        /// A CollectionView's rows: its items shown through its item template; a tap selects the
        /// item when the list allows selection.
        /// </summary>
        void WalkRows(CollectionView collectionView)
        {
            foreach (var item in (collectionView.ItemsSource ?? new object[0]).Cast<object>().ToList())
            {
                var template = collectionView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, collectionView) : collectionView.ItemTemplate;
                var content = template?.CreateContent() as View;
                if (content != null)
                {
                    content.Parent = collectionView;
                    content.BindingContext = item;
                }
                var text = content != null ? Summary(content) : item?.ToString();
                Add("[row] " + text, collectionView.SelectionMode == SelectionMode.None ? (Action)null : () => collectionView.SelectedItem = item, null);
                if (content != null)
                {
                    Walk(content, true);
                }
            }
        }

        /// <summary>The texts a view shows, or the names of its images when it shows none.</summary>
        static string Summary(Element element)
        {
            var texts = Descendants(element).OfType<Label>().Select(TextOf).Where(text => !string.IsNullOrEmpty(text)).ToList();
            if (texts.Count == 0)
            {
                texts = Descendants(element).OfType<Image>().Select(image => FileOf(image.Source)).Where(file => !string.IsNullOrEmpty(file)).ToList();
            }
            return texts.Count == 0 ? "(blank)" : string.Join(" | ", texts);
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            yield return element;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
            {
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        static string TextOf(Label label)
        {
            return label.FormattedText?.ToString() ?? label.Text;
        }

        static string FileOf(ImageSource source)
        {
            return (source as FileImageSource)?.File ?? source?.ToString();
        }

        static string Disabled(VisualElement element)
        {
            return element.IsEnabled ? "" : ", disabled";
        }
    }
}
