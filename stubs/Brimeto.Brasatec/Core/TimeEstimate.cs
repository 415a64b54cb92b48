// Stands in for the SDK core's time estimate: ITimeEstimate and TimeEstimate.
using System;

namespace Brimeto.Brasatec.Interfaces.Utilities.Time
{
    /// <summary>
    /// How long a job takes and how much of it is left.
    /// </summary>
    public interface ITimeEstimate
    {
        TimeSpan PredictedDuration { get; }

        TimeSpan TimeRemaining { get; }
    }

    /// <summary>
    /// A time estimate made before the job runs, so all of the predicted time is still remaining.
    /// </summary>
    public class TimeEstimate : ITimeEstimate
    {
        public TimeEstimate()
            : this(TimeSpan.Zero)
        {
        }

        public TimeEstimate(TimeSpan predictedDuration)
        {
            PredictedDuration = predictedDuration;
            TimeRemaining = predictedDuration;
        }

        public TimeSpan PredictedDuration { get; private set; }

        public TimeSpan TimeRemaining { get; private set; }
    }
}
