/*
 * Holds fixed product identity strings as compile-time constants for use within the assembly.
 */
namespace App.ScanStorage
{
    internal static class ProductInfo
    {
        internal const string Company = "Brimeto Inc.";
        internal const string ProductName = "Brimeto Precision SDK";
        internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
        /// <summary>
        /// File and product versions hold the same value; as const, it is copied into calling code
        /// when that code is compiled.
        /// </summary>
        internal const string FileVersion = "2021.0.467.22722";
        internal const string ProductVersion = "2021.0.467.22722";
    }
}
