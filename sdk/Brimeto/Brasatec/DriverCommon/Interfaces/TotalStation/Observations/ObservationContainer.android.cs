namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations
{
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

    /// <summary>
    /// This class implements a container for observations. Instead of using different properties in the
    /// EventArgs class for different types of data, a container is used that owns all the data and provides
    /// methods to access it.
    /// </summary>
    public class ObservationContainer : IObservationContainer
    {
        private readonly List<IObservation> observations;

        /// <summary>
        /// Initializes a new instance of the ObservationContainer class.
        /// </summary>
        public ObservationContainer(IEnumerable<IObservation> observations)
        {
            // The input is copied into a new list, so later changes to the caller's sequence do
            // not affect the container. A null argument makes the List constructor throw
            // ArgumentNullException.
            this.observations = new List<IObservation>(observations);
        }

        /// <summary>
        /// Gets the first occurring oberservation of the specified type.
        /// </summary>
        public T GetObservation<T>() where T : IObservation
        {
            // The list is scanned in insertion order, so when several observations match T, the
            // earliest one added wins.
            foreach (var observation in this.observations)
            {
                if (observation is T)
                {
                    return (T)observation;
                }
            }
            // When nothing matches, this returns default(T), which is null for interface and class
            // types. Callers that need to tell a missing observation apart from a stored one
            // should call HasObservation first.
            return default(T);
        }

        /// <summary>
        /// Checks whether an observation of a specified type is contained.
        /// </summary>
        public bool HasObservation<T>() where T : IObservation
        {
            // This uses the same type test as GetObservation, so a true result here means
            // GetObservation returns a match.
            return this.observations.OfType<T>().Any();
        }

        /// <summary>
        /// Gets the number of observations contained.
        /// </summary>
        public int Count
        {
            get { return this.observations.Count; }
        }
    }
}
