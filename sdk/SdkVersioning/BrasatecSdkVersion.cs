namespace SdkVersioning
{
    /// <summary>
    /// Version of the SDK
    /// </summary>
    internal static class BrasatecSdkVersion
    {
        /// <summary>
        /// Name of the company
        /// </summary>
        internal const string Company = "Brimeto Inc.";
        /// <summary>
        /// Name of the product
        /// </summary>
        internal const string Product = "Brimeto Precision SDK";
        /// <summary>
        /// Copyright information
        /// </summary>
        internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
        /// <summary>
        /// The displayed version when Assembly.GetEntryAssembly().GetName().Version was not set.
        /// </summary>
        internal const string DisplayVersion = "2021.0.467.22722";
        /// <summary>
        /// The GetFileVersionInfo.GetVersion() used for windows executable/libraries.
        /// </summary>
        internal const string FileVersion = "2021.0.467.22722";
    }
}
