using System;
using privaro.Constants;
using privaro.Resource;
using privaro.Utility;
using Xunit;

namespace privaro.Tests
{
    public class AppUtilsTests
    {
        [Theory]
        [InlineData(1500000, true, 2)]
        [InlineData(1500000, false, 1)]
        public void ConvertToMPts_RoundsHalvesAwayFromZeroOrTruncates(double points, bool round, int expected)
        {
            Assert.Equal(expected, AppUtils.ConvertToMPts(points, round));
        }

        [Fact]
        public void MeterConversions_RoundToWholeUnits()
        {
            Assert.Equal(13, AppUtils.ConvertMeterToMilliMeter(0.0125));
            Assert.Equal(3, AppUtils.ConvertMeterToFeet(1));
            Assert.Equal(3.28084, AppUtils.ConvertMeterToFeet(1, false), 5);
        }

        [Theory]
        [InlineData(400000, "400", "UnitKPts")]
        [InlineData(600000, "1", "UnitMPts")]
        public void FormattedNumberOfPoints_SwitchesToThousandsBelowHalfAMillion(int points, string number, string unitKey)
        {
            var unit = AppResources.ResourceManager.GetString(unitKey, AppResources.Culture);
            Assert.Equal(number + " " + unit, AppUtils.GetFormattedNumberOfPoints(points));
        }

        [Theory]
        [InlineData(10, Constant.Level.Critical)]
        [InlineData(25, Constant.Level.Warning)]
        [InlineData(26, Constant.Level.Normal)]
        public void BatteryChargeLevel_FollowsTheBands(int charge, Constant.Level expected)
        {
            Assert.Equal(expected, AppUtils.GetBatteryChargeLevel(charge));
        }

        [Fact]
        public void FormattedScanTime_ShowsMinutesAndSecondsOnly()
        {
            Assert.Equal("02:03", AppUtils.GetFormattedScanTime(new TimeSpan(1, 2, 3)));
        }

        [Theory]
        [InlineData("2021-03-05_10-20-30_Site", 2021, 3, 5)]
        [InlineData("2021-3-5_10-20-30_Site", 1, 1, 1)]
        [InlineData("Site", 1, 1, 1)]
        public void DateFromProjectName_NeedsTheFullDatePrefix(string projectName, int year, int month, int day)
        {
            Assert.Equal(new DateTime(year, month, day), AppUtils.GetDateFromProjectName(projectName).Date);
        }

        [Fact]
        public void FormattedProjectName_DropsDatePrefixAndCountSuffix()
        {
            var name = AppUtils.GetFormattedProjectName("2021-03-05_10-20-30_Site(2)");
            Assert.Equal("Site", AppUtils.RemoveProjectCountSuffix(name));
        }
    }
}
