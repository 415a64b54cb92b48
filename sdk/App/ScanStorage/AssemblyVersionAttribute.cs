/*
 * Defines an assembly-level attribute, allowed once per assembly, that carries a version string
 * which cannot change after construction.
 */
namespace App.ScanStorage
{
    using System;
    [global::System.AttributeUsageAttribute(global::System.AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyVersionAttribute : System.Attribute
    {
        private string version;
        public AssemblyVersionAttribute(string version)
        {
            // Null is rejected up front so Version never returns null; an empty string is still
            // accepted.
            if (version == null)
            {
                throw new System.ArgumentNullException("version");
            }

            this.Version = version;
        }
        public string Version
        {
            get
            {
                return this.version;
            }
            private set
            {
                this.version = value;
            }
        }
    }
}
