// Stands in for the SDK core's scan and capture frames: IFrame, FrameType and the Frame classes.
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.Interfaces.Utilities.Types
{
    /// <summary>
    /// The shapes a frame can have.
    /// </summary>
    public enum FrameType
    {
        Rectangular,

        RectangularComplementary,

        Polygonal,

        Full,

        Ring,

        Dome,

        Planar
    }
}

namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
    /// <summary>
    /// The part of the surroundings a scan or capture covers.
    /// </summary>
    public interface IFrame
    {
        FrameType Type { get; }
    }
}

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
    /// <summary>
    /// A frame of one shape with the minimum and maximum it was created with.
    /// </summary>
    public abstract class FrameBase : IFrame
    {
        protected FrameBase(FrameType type, double minimum, double maximum)
        {
            Type = type;
            Minimum = minimum;
            Maximum = maximum;
        }

        public FrameType Type { get; private set; }

        public double Minimum { get; private set; }

        public double Maximum { get; private set; }
    }

    public class FrameRectangular : FrameBase
    {
        public FrameRectangular(double minimum, double maximum) : base(FrameType.Rectangular, minimum, maximum) { }
    }

    public class FrameRectangularComplementary : FrameBase
    {
        public FrameRectangularComplementary(double minimum, double maximum) : base(FrameType.RectangularComplementary, minimum, maximum) { }
    }

    public class FramePolygonal : FrameBase
    {
        public FramePolygonal(double minimum, double maximum) : base(FrameType.Polygonal, minimum, maximum) { }
    }

    public class FrameFull : FrameBase
    {
        public FrameFull(double minimum, double maximum) : base(FrameType.Full, minimum, maximum) { }
    }

    public class FrameRing : FrameBase
    {
        public FrameRing(double minimum, double maximum) : base(FrameType.Ring, minimum, maximum) { }
    }

    public class FrameDome : FrameBase
    {
        public FrameDome(double minimum, double maximum) : base(FrameType.Dome, minimum, maximum) { }
    }

    public class FramePlanar : FrameBase
    {
        public FramePlanar(double minimum, double maximum) : base(FrameType.Planar, minimum, maximum) { }
    }
}
