using System.Runtime.Versioning;

namespace IgnoreNamespaceWithAStrangeName
{
    internal static class Brimeto_Brasatec_DriverCommon_Core_Vision_v2021
    {
        internal const string ProductName = "Brimeto Precision SDK";
        internal const string CopyrightText = "Copyright (c) 2020, Brimeto Inc.";
        /// <summary>
        /// Being const, this value is built into each referencing call site when compiled.
        /// </summary>
        internal const string FileVersion = "2021.0.467.22722";
        internal const string AssemblyVersion = "2021.0.467.22722";
        internal const string CompanyName = "Brimeto Inc.";
    }
}
