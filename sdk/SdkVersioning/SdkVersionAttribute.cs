/*
 * Marks a class with a version string, which must not be null and can only be set by the
 * constructor.
 */
using System;

namespace SdkVersioning
{
    /// <summary>
    /// Applies to classes only, at most once on each.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    internal class SdkVersionAttribute : Attribute
    {
        public SdkVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }
            Version = version;
        }

        public string Version { get; private set; }
    }
}
