/*
 * Event data that carries one SphericalAngles value, set once in the constructor and read-only
 * afterwards.
 */
using System;
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    public class IdleAnglesEventArgs : EventArgs
    {
        public IdleAnglesEventArgs(SphericalAngles angles)
        {
            Angles = angles;
        }

        public SphericalAngles Angles { get; private set; }
    }
}
