/*
 * Exception for a measurement rejected as invalid. It keeps the failing observation container and
 * four flags that give the reasons. A static helper turns the set flags into text before the
 * constructor body runs, so the message always matches the flags.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Observations
{
    public class InvalidMeasurementException : BrasatecException
    {
        public InvalidMeasurementException(IObservationContainer measurement, bool isTiltOutOfRange, bool isStdDevNotReached, bool isWrongTargetDistance, bool multipleReflectiveObjectsDetected)
            : base (string.Format("Measurement is not valid ({0})", GetMeasurementsInformation(isTiltOutOfRange, isStdDevNotReached, isWrongTargetDistance, multipleReflectiveObjectsDetected)))
        {
            Measurement = measurement;
            IsTiltOutOfRange = isTiltOutOfRange;
            IsStdDevNotReached = isStdDevNotReached;
            IsWrongTargetDistance = isWrongTargetDistance;
            MultipleReflectiveObjectsDetected = multipleReflectiveObjectsDetected;
        }

        public bool IsTiltOutOfRange { get; private set; }
        public bool IsStdDevNotReached { get; private set; }
        public bool IsWrongTargetDistance { get; private set; }
        public bool MultipleReflectiveObjectsDetected { get; private set; }
        public IObservationContainer Measurement { get; private set; }


        /// <summary>
        /// Static because it is called in the base constructor argument, where instance members are
        /// not yet usable. It adds one phrase per true flag in a fixed order and joins them with
        /// semicolons and no spaces. With tilt and wrong distance true, it returns "Tilt is out of
        /// range;Wrong target distance". With all flags false, it returns an empty string, so the
        /// message ends in "()".
        /// </summary>
        private static string GetMeasurementsInformation(bool isTiltOutOfRange, bool isStdDevNotReached, 
                                          bool isWrongTargetDistance, bool multipleReflectiveObjectsDetected)
        {
            List<string> info = new List<string>();
            if (isTiltOutOfRange)
                info.Add("Tilt is out of range");
            if(isStdDevNotReached)
                info.Add("Standard deviation is not reached");
            if(isWrongTargetDistance)
                info.Add("Wrong target distance");
            if(multipleReflectiveObjectsDetected)
                info.Add("Multiple reflective objects detected");

            return String.Join(";", info.ToArray());
        }
    }
}
