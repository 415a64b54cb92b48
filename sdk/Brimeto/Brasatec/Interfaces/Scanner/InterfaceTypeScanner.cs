using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// Class for the interface type object of scanner.
    /// </summary>
    [PublicAPI]
    public class InterfaceTypeScanner : InterfaceType
    {
        /// <summary>
        /// Protected so only derived classes can create further interface type objects through the
        /// base name constructor.
        /// </summary>
        protected InterfaceTypeScanner([NotNull] string name)
            : base(name)
        {
        }

        /// <summary>
        /// The interface type object of the type <see cref="IBrasatecScanner"/>. It defines a name of the scanners interface type.
        /// </summary>
        public static readonly InterfaceType<IBrasatecScanner> Scanner;

        static InterfaceTypeScanner()
        {
            Scanner = new InterfaceType<IBrasatecScanner>("Scanner");
        }
    }
}
