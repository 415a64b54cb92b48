using System;
using System.Reflection;

namespace IgnoreNamespaceWithAStrangeName
{
    /// <summary>
    /// Version number for an implementation assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class ImplementationAssemblyVersionAttribute : Attribute
    {
        private string _versionNumber;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImplementationAssemblyVersionAttribute" /> class.
        /// </summary>
        /// <param name="version">A three digit version number.</param>
        public ImplementationAssemblyVersionAttribute(string version)
        {
            // A null version is rejected when the attribute is built, so Version is never null.
            if (version == null)
            {
                throw new ArgumentNullException(nameof(version));
            }

            Version = version;
        }

        /// <summary>
        /// Gets the version number of this assembly.
        /// </summary>
        public string Version
        {
            get => _versionNumber;

            // The setter is private, so the version is fixed once the attribute has been built.
            private set => _versionNumber = value;
        }
    }
}
