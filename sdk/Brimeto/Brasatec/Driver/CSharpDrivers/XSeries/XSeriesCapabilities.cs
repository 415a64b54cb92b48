/*
 * Reports which features an instrument offers by comparing the public InstrumentVersion field with
 * a fixed minimum version for each feature. Set that field before reading any property.
 */
using System;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries
{
    class XSeriesCapabilities
    {
        /// <summary>
        /// The constructor leaves this null, so reading any capability before it is assigned throws
        /// a NullReferenceException from CompareTo.
        /// </summary>
        public Version InstrumentVersion;

        public XSeriesCapabilities() { }

        private bool IsSupported(Version minimumVersion)
        {
            return this.InstrumentVersion.CompareTo(minimumVersion) >= 0;
        }

        public Boolean IsHdrSupported { get { return IsSupported(new Version(2, 0, 0, 0)); } }

        public Boolean IsProjectStructureSupported { get { return IsSupported(new Version(2, 0, 0, 0)); } }

        public Boolean IsPanoramaThumbnailsSupported { get { return IsSupported(new Version(2, 0, 0, 0)); } }

        public Boolean IsDeleteSupported { get { return IsSupported(new Version(2, 0, 0, 0)); } }

        public Boolean IsRenameSupported { get { return IsSupported(new Version(2, 0, 0, 0)); } }

        public Boolean IsDiagnosticSupported { get { return IsSupported(new Version(2, 0, 0, 0)); } }

        public Boolean IsWifiChannelListSupported { get { return IsSupported(new Version(2, 1, 0, 0)); } }

        public Boolean IsUpdateRecommended { get { return !IsSupported(new Version(2, 1, 0, 0)); } }
    }
}
