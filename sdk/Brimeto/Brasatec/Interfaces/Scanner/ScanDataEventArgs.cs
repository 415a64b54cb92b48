using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using JetBrains.Annotations;

using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
    /// <summary>
    /// A class for scan data eventargs
    /// </summary>
    [PublicAPI]
    public class ScanDataEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor with points and format
        /// </summary>
        /// <param name="points"></param>
        /// <param name="format"></param>
        public ScanDataEventArgs([NotNull] IEnumerable<I3DPoint> points, PointFormatType format)
        {
            if (points == null)
            {
                // The parameter name passed here is "Points", which differs in case from the
                // actual parameter name.
                throw new ArgumentNullException("Points");
            }
            // Copies the sequence into an array first, so a lazy or later-mutated source cannot
            // change the points handlers see; enumeration happens once, here.
            PointSet = new Collection<I3DPoint>(points.ToArray());
            // Any value is accepted; nothing checks that the points actually match this format.
            PointFormatType = format;
        }

        private IEnumerable<I3DPoint> _points;

        /// <summary>
        /// Returns or sets the point set or the points list of the scan data
        /// </summary>
        [NotNull]
        public IEnumerable<I3DPoint> PointSet {
            get { return _points; }

            private set { _points = value; }
        }

        private PointFormatType _format;

        /// <summary>
        /// Returns or sets format type of point data
        /// </summary>
        public PointFormatType PointFormatType {
            get { return _format; }

            private set { _format = value; }
        }
    }
}
