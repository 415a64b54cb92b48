using System;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class TotalStationObservationTests
    {
        [Fact]
        public void MeasureData_HandsOutTheFirstObservationOfEachKind()
        {
            var container = new ObservationContainer(new IObservation[]
            {
                new DistanceObservation(12.5), new AngleObservation(1.0, 0.5), new DistanceObservation(3.0)
            });

            IObservationContainer received = new MeasureDataEventArgs(container).GetObservation();

            Assert.Equal(3, received.Count);
            Assert.Equal(12.5, received.GetObservation<IDistanceObservation>().SlopeDistance);
            Assert.Equal(0.5, received.GetObservation<IAngleObservation>().Angles.VerticalAngle);
            Assert.False(received.HasObservation<IAngleAccuracyObservation>());
            Assert.Null(received.GetObservation<IAngleAccuracyObservation>());
        }

        [Fact]
        public void TrackingObservations_ThrowTheStoredErrorInsteadOfTheMeasurement()
        {
            var measurement = new ObservationContainer(new IObservation[] { new DistanceObservation(1.0) });
            var error = new InvalidTrackingObservationsException(measurement, false, false, true, false);

            Assert.Same(measurement, new TrackingObservationsEventArgs(measurement, null).GetMeasurement());
            Assert.Same(error, Assert.Throws<InvalidTrackingObservationsException>(() => new TrackingObservationsEventArgs(measurement, error).GetMeasurement()));
        }

        [Fact]
        public void EventData_RejectMissingObservations()
        {
            Assert.Throws<ArgumentNullException>(() => new MeasureDataEventArgs(null));
            Assert.Throws<ArgumentNullException>(() => new SearchObservationsEventArgs(null));
            Assert.Throws<ArgumentNullException>(() => new TrackingObservationsEventArgs(null, null));
        }

        [Theory]
        [InlineData(true, false, true, false, "Measurement is not valid (Tilt is out of range;Wrong target distance)")]
        [InlineData(false, true, false, true, "Measurement is not valid (Standard deviation is not reached;Multiple reflective objects detected)")]
        [InlineData(false, false, false, false, "Measurement is not valid ()")]
        public void InvalidMeasurement_ListsEverySetFlag(bool tilt, bool stdDev, bool distance, bool multiple, string message)
        {
            Assert.Equal(message, new InvalidMeasurementException(null, tilt, stdDev, distance, multiple).Message);
        }

        [Theory]
        [InlineData(100, true)]
        [InlineData(101, false)]
        [InlineData(-1, false)]
        public void SearchProgress_IsAPercentage(int percentage, bool accepted)
        {
            if (accepted)
                Assert.Equal(percentage, new SearchProgressEventArgs(percentage).Percentage);
            else
                Assert.Throws<ArgumentOutOfRangeException>(() => new SearchProgressEventArgs(percentage));
        }
    }
}
