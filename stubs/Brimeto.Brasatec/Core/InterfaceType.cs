// Stands in for the SDK core's interface keys: InterfaceType, InterfaceType<T> and IBrasatecInterface.
namespace Brimeto.Brasatec
{
    /// <summary>
    /// Key of an interface a sensor offers. Keys are compared by reference; the name is for display.
    /// </summary>
    public class InterfaceType
    {
        private readonly string _name;

        protected InterfaceType(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// Key that also names the interface type it stands for.
    /// </summary>
    public class InterfaceType<T> : InterfaceType
    {
        public InterfaceType(string name)
            : base(name)
        {
        }
    }

    /// <summary>
    /// Base of every interface a sensor offers.
    /// </summary>
    public interface IBrasatecInterface
    {
    }
}
