// Stands in for the Plugin.CurrentActivity package: the activity the Android stand-in last created or resumed.
using System;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Android.App.Activity Activity { get; }
    }

    public static class CrossCurrentActivity
    {
        static readonly Lazy<ICurrentActivity> _current = new Lazy<ICurrentActivity>(() => new CurrentActivityImplementation());

        public static ICurrentActivity Current => _current.Value;
    }

    sealed class CurrentActivityImplementation : ICurrentActivity
    {
        public Android.App.Activity Activity => Android.App.Activity.Current;
    }
}
