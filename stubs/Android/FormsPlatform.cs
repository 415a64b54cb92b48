// Stands in for Xamarin.Forms.Platform.Android: Forms.Init and its platform services, the activity that hosts the app, the platform's modal navigation, and the renderer bases.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Plugin.CurrentActivity")]

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    public static class Forms
    {
        /// <summary>
        /// Makes the calling thread the UI thread (its loop is Looper.MainLooper), gives Xamarin.Forms
        /// its platform services, and registers the renderers that the loaded assemblies export.
        /// DependencyService finds their [assembly: Dependency] types itself, in the assemblies that
        /// GetAssemblies gives, on first use.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            if (Looper.MainLooper == null || !Looper.MainLooper.IsCurrentThread)
            {
                Looper.PrepareMainLooper();
            }
            Device.PlatformServices = new AndroidPlatformServices(new Handler(Looper.MainLooper));
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Registrar.ExtraAssemblies = new[] { Assembly.GetCallingAssembly() };
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Xamarin.Forms' view of the stand-in phone. Work for the UI thread goes to the main looper.
    /// </summary>
    sealed class AndroidPlatformServices : IPlatformServices
    {
        readonly Handler _handler;

        public AndroidPlatformServices(Handler handler)
        {
            _handler = handler;
        }

        public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            _handler.Post(action);
        }

        public Ticker CreateTicker()
        {
            return new LooperTicker(_handler);
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        /// <summary>Android's text sizes in scaled pixels.</summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Header: return 96;
                case NamedSize.Title: return 24;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Caption: return 12;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        /// <summary>
        /// Without a screen, a view measures as its text would: half the font size per character
        /// and one line high.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var text = (view as Label)?.Text ?? (view as Button)?.Text ?? (view as Entry)?.Text ?? string.Empty;
            var fontSize = GetNamedSize(NamedSize.Default, view.GetType(), false);
            var size = new Size(Math.Min(widthConstraint, text.Length * fontSize / 2), fontSize * 1.2);
            return new SizeRequest(size);
        }

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    return null;
                }
                return new MemoryStream(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            }
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            return new FolderStorage(Path.Combine(global::Android.StandInDevice.DataFolder, "isolated"));
        }

        public void OpenUriAction(Uri uri)
        {
            global::Android.App.Application.Context.StartActivity(new Intent(Intent.ActionView).PutExtra("uri", uri.ToString()));
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Action tick = null;
            tick = () =>
            {
                if (callback())
                {
                    _handler.PostDelayed(tick, (long)interval.TotalMilliseconds);
                }
            };
            _handler.PostDelayed(tick, (long)interval.TotalMilliseconds);
        }

        public void QuitApplication()
        {
            (global::Android.App.Activity.Current as FormsAppCompatActivity)?.Finish();
        }
    }

    /// <summary>The stand-in phone's screen: 1080 x 2340 pixels at 2.625 pixels per unit.</summary>
    sealed class AndroidDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 2340);

        public override Size ScaledScreenSize => new Size(1080 / ScalingFactor, 2340 / ScalingFactor);

        public override double ScalingFactor => 2.625;
    }

    /// <summary>Animation frames, about sixty a second, delivered on the UI thread.</summary>
    sealed class LooperTicker : Ticker
    {
        readonly Handler _handler;
        Timer _timer;

        public LooperTicker(Handler handler)
        {
            _handler = handler;
        }

        protected override void EnableTimer()
        {
            _timer = new Timer(_ => _handler.Post(() => SendSignals()), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            _timer?.Dispose();
            _timer = null;
        }
    }

    sealed class FolderStorage : IIsolatedStorageFile
    {
        readonly string _root;

        public FolderStorage(string root)
        {
            _root = root;
            Directory.CreateDirectory(root);
        }

        string Full(string path) => Path.Combine(_root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(Full(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(Full(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(Full(path), mode, access, share));
    }

    /// <summary>Android's built-in text styles, under Device.Styles' keys.</summary>
    sealed class ResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            resources[Device.Styles.TitleStyleKey] = TextStyle(NamedSize.Title);
            resources[Device.Styles.SubtitleStyleKey] = TextStyle(NamedSize.Subtitle);
            resources[Device.Styles.BodyStyleKey] = TextStyle(NamedSize.Body);
            resources[Device.Styles.CaptionStyleKey] = TextStyle(NamedSize.Caption);
            resources[Device.Styles.ListItemTextStyleKey] = TextStyle(NamedSize.Medium);
            resources[Device.Styles.ListItemDetailTextStyleKey] = TextStyle(NamedSize.Small);
            return resources;
        }

        static Style TextStyle(NamedSize size)
        {
            var style = new Style(typeof(Label));
            style.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(size, typeof(Label)) });
            return style;
        }
    }

    /// <summary>
    /// The activity that hosts a Xamarin.Forms application: it keeps the application, shows its
    /// main page and modal pages, and passes the lifecycle and the back button on to it.
    /// </summary>
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Application _application;
        Platform _platform;
        bool _started;
        bool _stopped;

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            _platform = new Platform(application);
            if (_started)
            {
                _application.SendStart();
            }
        }

        protected internal override void OnStart()
        {
            base.OnStart();
            if (!_started)
            {
                _started = true;
                _application?.SendStart();
            }
        }

        protected internal override void OnResume()
        {
            base.OnResume();
            if (_stopped)
            {
                _stopped = false;
                _application?.SendResume();
                _platform?.CurrentPage?.SendAppearing();
            }
        }

        protected internal override void OnStop()
        {
            base.OnStop();
            _stopped = true;
            _platform?.CurrentPage?.SendDisappearing();
            _application?.SendSleep();
        }

        /// <summary>
        /// The top modal page, or the main page, gets the back button first; an unhandled back
        /// closes the top modal page, or finishes the activity when there is none.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_platform == null || !_platform.SendBackButtonPressed())
            {
                base.OnBackPressed();
            }
        }
    }

    /// <summary>
    /// Shows the application's main page and keeps its modal pages, raising Appearing and
    /// Disappearing as pages come and go.
    /// </summary>
    public sealed class Platform : INavigation
    {
        readonly Application _application;
        readonly List<Page> _modals = new List<Page>();
        readonly HashSet<NavigationPage> _navigationPages = new HashSet<NavigationPage>();
        List<Page> _shown = new List<Page>();
        Page _mainPage;

        internal Platform(Application application)
        {
            _application = application;
            application.NavigationProxy.Inner = this;
            application.PropertyChanged += ApplicationPropertyChanged;
            SetPage(application.MainPage);
        }

        /// <summary>The page on top: the last modal page, or the main page.</summary>
        public Page CurrentPage => _modals.Count > 0 ? _modals[_modals.Count - 1] : _mainPage;

        public IReadOnlyList<Page> ModalStack => _modals.ToList();

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        /// <summary>The stand-in platform shows pages as text and creates no renderers.</summary>
        public static IVisualElementRenderer GetRenderer(VisualElement bindable)
        {
            return null;
        }

        void ApplicationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage))
            {
                SetPage(_application.MainPage);
            }
        }

        void SetPage(Page page)
        {
            _mainPage = page;
            UpdateShownPages();
        }

        /// <summary>
        /// The pages on screen are the top page and, down through navigation pages, their current
        /// pages. Pages that come onto the screen are attached to the platform (so their alerts
        /// show) and appear; pages that leave it disappear.
        /// </summary>
        void UpdateShownPages()
        {
            var shown = new List<Page>();
            for (var page = CurrentPage; page != null; page = (page as NavigationPage)?.CurrentPage)
            {
                shown.Add(page);
                page.IsPlatformEnabled = true;
                if (page is NavigationPage navigationPage && _navigationPages.Add(navigationPage))
                {
                    navigationPage.Pushed += NavigationChanged;
                    navigationPage.Popped += NavigationChanged;
                    navigationPage.PoppedToRoot += NavigationChanged;
                }
            }
            for (var i = _shown.Count - 1; i >= 0; i--)
            {
                if (!shown.Contains(_shown[i]))
                {
                    _shown[i].SendDisappearing();
                }
            }
            var previous = _shown;
            _shown = shown;
            foreach (var page in shown)
            {
                if (!previous.Contains(page))
                {
                    page.SendAppearing();
                }
            }
        }

        void NavigationChanged(object sender, NavigationEventArgs e)
        {
            UpdateShownPages();
        }

        internal bool SendBackButtonPressed()
        {
            if (_modals.Count > 0)
            {
                if (!_modals[_modals.Count - 1].SendBackButtonPressed())
                {
                    _application.NavigationProxy.PopModalAsync(false);
                }
                return true;
            }
            return _mainPage?.SendBackButtonPressed() ?? false;
        }

        public Task PushModalAsync(Page modal)
        {
            return PushModalAsync(modal, true);
        }

        public Task PushModalAsync(Page modal, bool animated)
        {
            _modals.Add(modal);
            UpdateShownPages();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync()
        {
            return PopModalAsync(true);
        }

        public Task<Page> PopModalAsync(bool animated)
        {
            if (_modals.Count == 0)
            {
                return Task.FromResult<Page>(null);
            }
            var modal = _modals[_modals.Count - 1];
            _modals.RemoveAt(_modals.Count - 1);
            UpdateShownPages();
            return Task.FromResult(modal);
        }

        public void InsertPageBefore(Page page, Page before) => throw NotGlobal();

        public Task<Page> PopAsync() => throw NotGlobal();

        public Task<Page> PopAsync(bool animated) => throw NotGlobal();

        public Task PopToRootAsync() => throw NotGlobal();

        public Task PopToRootAsync(bool animated) => throw NotGlobal();

        public Task PushAsync(Page page) => throw NotGlobal();

        public Task PushAsync(Page page, bool animated) => throw NotGlobal();

        public void RemovePage(Page page) => throw NotGlobal();

        static InvalidOperationException NotGlobal()
        {
            return new InvalidOperationException("Page navigation is not supported globally on Android; use a NavigationPage.");
        }
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self)
        {
            byte Channel(double value) => (byte)(255 * Math.Max(0, Math.Min(1, value)));
            return new global::Android.Graphics.Color(Channel(self.R), Channel(self.G), Channel(self.B), Channel(self.A));
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public TElement NewElement { get; }

        public TElement OldElement { get; }
    }

    public interface IVisualElementRenderer : IDisposable
    {
        global::Android.Views.View View { get; }
    }

    /// <summary>
    /// A native view that shows one Xamarin.Forms element. The stand-in platform shows pages as
    /// text and creates no renderers, so no element is ever set.
    /// </summary>
    public class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup where TElement : VisualElement
    {
        public VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }
    }

    public class EditorRenderer : ViewRenderer<Editor, global::Android.Widget.EditText>
    {
        public EditorRenderer(Context context) : base(context)
        {
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, global::Android.Widget.Button>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
    {
        public NavigationPageRenderer(Context context) : base(context)
        {
        }
    }

    public class FrameRenderer : VisualElementRenderer<Frame>
    {
        public FrameRenderer(Context context) : base(context)
        {
        }
    }
}
