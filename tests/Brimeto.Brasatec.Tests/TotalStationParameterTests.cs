using System;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.ServoFocusAdvanced;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class TotalStationParameterTests
    {
        [Fact]
        public void MeasurementSettings_CarryTheConfiguredParameters()
        {
            var precision = new MeasurementParameterDirectionalPrecision(0.001, 0.0001, 0.01);
            var timeout = new MeasurementParameterEdmTimeout(5, 1, 60);
            var speed = new MeasurementParameterSpeed();
            precision.StandardDeviation = 0.005;
            timeout.EdmTimeout = 30;
            speed.Mode = MeasurementMode.Slow;

            var settings = new MeasurementSettings(default(MeasurementType), new IMeasurementParameter[] { precision, timeout, speed });

            Assert.Equal(new[] { MeasurementParameterType.DirectionalPrecision, MeasurementParameterType.EdmTimeout, MeasurementParameterType.Speed },
                settings.MeasurementParameters.Select(p => p.Type));
            Assert.Equal(MeasurementMode.Slow, ((IMeasurementParameterMode)settings.MeasurementParameters.Last()).Mode);
        }

        [Fact]
        public void MeasurementSettings_RejectTwoParametersOfOneTypeAndNull()
        {
            var parameters = new IMeasurementParameter[] { new MeasurementParameterEdmTimeout(5, 1, 60), new MeasurementParameterEdmTimeout(9, 1, 60) };

            Assert.Throws<ArgumentException>(() => new MeasurementSettings(default(MeasurementType), parameters));
            Assert.Throws<ArgumentNullException>(() => new MeasurementSettings(default(MeasurementType), null));
        }

        // Each setter accepts its inclusive bounds, rejects values beyond either bound and then keeps
        // the value it had.
        [Theory]
        [InlineData(0.01, true)]
        [InlineData(0.011, false)]
        [InlineData(0.00009, false)]
        public void DirectionalPrecision_StandardDeviationRange(double value, bool accepted)
        {
            var parameter = new MeasurementParameterDirectionalPrecision(0.001, 0.0001, 0.01);
            AssertRange(accepted, 0.001, value, () => parameter.StandardDeviation = value, () => parameter.StandardDeviation);
        }

        [Theory]
        [InlineData(0.001, true)]
        [InlineData(0.011, false)]
        [InlineData(0.0005, false)]
        public void DistancePrecision_StandardDeviationRange(double value, bool accepted)
        {
            var parameter = new MeasurementParameterDistancePrecision(0.005, 0.001, 0.01);
            AssertRange(accepted, 0.005, value, () => parameter.StandardDeviation = value, () => parameter.StandardDeviation);
        }

        [Theory]
        [InlineData(60, true)]
        [InlineData(61, false)]
        [InlineData(0, false)]
        public void EdmTimeout_Range(int value, bool accepted)
        {
            var parameter = new MeasurementParameterEdmTimeout(5, 1, 60);
            AssertRange(accepted, 5, value, () => parameter.EdmTimeout = value, () => parameter.EdmTimeout);
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(101, false)]
        [InlineData(-1, false)]
        public void ServoFocusPositionSteps_Range(int value, bool accepted)
        {
            var parameter = new ServoFocusPositionSteps(50, 0, 100);
            AssertRange(accepted, 50, value, () => parameter.PositionSteps = value, () => parameter.PositionSteps);
        }

        [Theory]
        [InlineData(1.5, true)]
        [InlineData(1.6, false)]
        [InlineData(-1.6, false)]
        public void SearchHorizontalAngle_Range(double value, bool accepted)
        {
            var parameter = new SearchParameterHorizontalAngle(-1.5, 1.5);
            AssertRange(accepted, -1.5, value, () => parameter.HorizontalAngle = value, () => parameter.HorizontalAngle);
        }

        [Theory]
        [InlineData(0.2, true)]
        [InlineData(0.3, false)]
        [InlineData(-0.3, false)]
        public void SearchRelativeAngles_VerticalRange(double value, bool accepted)
        {
            var parameter = new SearchParameterRelativeAngles(-0.2, 0.2, -1.0, 1.0);
            AssertRange(accepted, -0.2, value, () => parameter.VerticalAngle = value, () => parameter.VerticalAngle);
        }

        [Theory]
        [InlineData(1.0, true)]
        [InlineData(1.1, false)]
        [InlineData(-1.1, false)]
        public void SearchRelativeAngles_HorizontalRange(double value, bool accepted)
        {
            var parameter = new SearchParameterRelativeAngles(-0.2, 0.2, -1.0, 1.0);
            AssertRange(accepted, -1.0, value, () => parameter.HorizontalAngle = value, () => parameter.HorizontalAngle);
        }

        [Theory]
        [InlineData(10.0, true)]
        [InlineData(10.5, false)]
        [InlineData(0.5, false)]
        public void LostTargetFollowTime_Range(double value, bool accepted)
        {
            var parameter = new TargetAimingParameterLostTargetFollowTime(1.0, 10.0);
            AssertRange(accepted, 1.0, value, () => parameter.LostTargetFollowTime = value, () => parameter.LostTargetFollowTime);
        }

        [Fact]
        public void Constructors_CheckTheStartValueOnlyWhereTheyUseTheSetter()
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => new MeasurementParameterDirectionalPrecision(0.1, 0.0001, 0.01));
            Assert.Throws<ArgumentOutOfRangeException>(() => new TargetAimingParameterLostTargetFollowTime(5.0, 1.0));

            Assert.Equal(0.1, new MeasurementParameterDistancePrecision(0.1, 0.001, 0.01).StandardDeviation);
            Assert.Equal(99, new MeasurementParameterEdmTimeout(99, 1, 60).EdmTimeout);
            Assert.Equal(200, new ServoFocusPositionSteps(200, 0, 100).PositionSteps);
            Assert.Equal(3.0, new TargetAimingParameterLostTargetFollowTime(3.0).LostTargetFollowTime);
        }

        [Theory]
        [InlineData(MeasurementMode.Fast, true)]
        [InlineData((MeasurementMode)7, false)]
        public void MeasurementSpeed_TakesOnlyListedModes(MeasurementMode mode, bool accepted)
        {
            var parameter = new MeasurementParameterSpeed { Mode = MeasurementMode.Slow };

            if (accepted)
                parameter.Mode = mode;
            else
                Assert.Throws<ArgumentException>(() => parameter.Mode = mode);
            Assert.Equal(accepted ? mode : MeasurementMode.Slow, parameter.Mode);
        }

        [Fact]
        public void DirectReflexSearchRange_PushesTheOtherBoundAlong()
        {
            var target = new DefaultDirectReflexAdvancedTarget(0.0, 100.0, 10.0, 20.0);

            target.DRSearchRangeMin = 50.0;
            Assert.Equal(50.0, target.DRSearchRangeMax);
            target.DRSearchRangeMax = 5.0;
            Assert.Equal(5.0, target.DRSearchRangeMin);
            Assert.Throws<ArgumentOutOfRangeException>(() => target.DRSearchRangeMax = 101.0);
            Assert.Throws<ArgumentOutOfRangeException>(() => target.DRSearchRangeMin = -1.0);
        }

        [Fact]
        public void Targets_TakeOnlyListedModesAndIds()
        {
            var modes = new[] { (WorkingMode)0, (WorkingMode)1 };
            var target = new DefaultPrismIdTarget(modes, (WorkingMode)0, new[] { 1, 2, 3 }, 1);

            target.WorkingMode = (WorkingMode)1;
            target.TargetId = 3;
            Assert.Throws<ArgumentException>(() => target.WorkingMode = (WorkingMode)2);
            Assert.Throws<ArgumentException>(() => target.TargetId = 4);
            Assert.Equal(3, target.TargetId);
            Assert.Throws<ArgumentException>(() => new DefaultPrismWithSizeTarget(modes, (WorkingMode)0, -0.1));
        }

        private static void AssertRange<T>(bool accepted, T before, T value, Action set, Func<T> get)
        {
            if (accepted)
                set();
            else
                Assert.Throws<ArgumentOutOfRangeException>(set);
            Assert.Equal(accepted ? value : before, get());
        }
    }
}
