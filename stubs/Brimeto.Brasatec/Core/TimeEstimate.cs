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
    /// A time estimate: the predicted duration and the time still remaining (all of it before the job runs).
    /// </summary>
    public class TimeEstimate : ITimeEstimate
    {
        public TimeEstimate()
            : this(TimeSpan.Zero)
        {
        }

        public TimeEstimate(TimeSpan predictedDuration)
            : this(predictedDuration, predictedDuration)
        {
        }

        /// <summary>
        /// An estimate of a job under way, with <paramref name="timeRemaining"/> still to go.
        /// </summary>
        public TimeEstimate(TimeSpan predictedDuration, TimeSpan timeRemaining)
        {
            PredictedDuration = predictedDuration;
            TimeRemaining = timeRemaining;
        }

        public TimeSpan PredictedDuration { get; private set; }

        public TimeSpan TimeRemaining { get; private set; }
    }
}
