// Stands in for the Java interop layer (Java.Lang, Java.IO, Java.Util, Java.Interop) as the Android head and LorbeVio call it.
using System;
using System.Globalization;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        readonly string _value;

        public Object()
        {
        }

        Object(string value)
        {
            _value = value;
        }

        public static implicit operator Object(string value)
        {
            return value == null ? null : new Object(value);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public override string ToString()
        {
            return _value ?? base.ToString();
        }
    }

    public sealed class Class : Object
    {
        Class(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        public static Class FromType(Type type)
        {
            return new Class(type);
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
    }
}

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo _culture;

        internal Locale(CultureInfo culture)
        {
            _culture = culture;
        }

        public static Locale Default => new Locale(CultureInfo.CurrentCulture);

        public string Country
        {
            get
            {
                var name = _culture.Name;
                var dash = name.LastIndexOf('-');
                return dash < 0 ? string.Empty : name.Substring(dash + 1);
            }
        }

        // Java writes language and country joined by an underscore, e.g. en_US.
        public override string ToString()
        {
            return _culture.Name.Replace('-', '_');
        }
    }

    public sealed class BitSet : Java.Lang.Object
    {
        public void Set(int bitIndex)
        {
        }
    }
}

namespace Java.Util.Concurrent
{
    public enum TimeUnit
    {
        Seconds,
        Minutes
    }
}

namespace Java.Interop
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
    }

    public struct JniObjectReference
    {
    }

    public sealed class JniPeerMembers
    {
    }

    [Flags]
    public enum JniManagedPeerStates
    {
        None = 0
    }
}

namespace Google.Common.Util.Concurrent
{
    public interface IListenableFuture
    {
    }
}
