/*
 * Returns constant identity and licensing values for the driver, building each one anew from a
 * literal on every property read.
 */
using System;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries
{
    class DriverMetadata : IDriverInformation
    {
        /// <summary>
        /// A new Guid is parsed from the same string on every read, so repeated reads compare equal
        /// but are never the same object.
        /// </summary>
        public Guid UniqueId { get { return new Guid("CCB8D6D3-841D-43D7-AC07-6E68E6353DEA"); } }

        public string DisplayName { get { return "Brimeto X-Series Driver"; } }

        public string Version { get { return "2021.0.467.22722"; } }

        public string Copyright { get { return "Copyright (c) 2020, Brimeto Inc."; } }

        public string LicenseName { get { return "BrimetoXSeries"; } }
    }
}
