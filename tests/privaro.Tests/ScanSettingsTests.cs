using System.Linq;
using Brimeto.Brasatec.Interfaces.Scanner;
using privaro.DomainUseCase;
using privaro.Resource;
using Xamarin.Essentials;
using Xunit;
using static privaro.Constants.Constant;

namespace privaro.Tests
{
    // Without a connected scanner the settings screen works on the base settings.
    public class ScanSettingsTests
    {
        readonly ScanSettingsUseCase _useCase = new ScanSettingsUseCase();

        [Fact]
        public void ScanTimes_AreTheDistinctTimesOfTheAvailableSettings()
        {
            var (isSupported, settings) = _useCase.GetAvailableScanSettings();

            Assert.True(isSupported);
            Assert.Equal(new[] { 2, 4, 7, 15 }, _useCase.GetScanTimes(settings).Select(time => time.ScanTime));
        }

        [Fact]
        public void SettingWith_PicksTheModeAndTime()
        {
            var (_, settings) = _useCase.GetAvailableScanSettings();
            var highSensitivity7 = _useCase.GetScanTimesForMode(PresetType.ptSlow).Single(time => time.ScanTime == 7);

            var setting = _useCase.GetScanSettingWith(settings, PresetType.ptSlow, highSensitivity7);

            Assert.Equal(SubLevelType.Level2, setting.ScanSubLevelType);
        }

        [Theory]
        [InlineData(SettingUnitType.Metric, "60 mm", "1/10 @ 10 m")]
        [InlineData(SettingUnitType.Imperial, "0.18 ft", "1/10 @ 30 ft")]
        public void SpacingDetails_FollowTheUnitSetting(SettingUnitType unitType, string value, string label)
        {
            Preferences.Set("UnitType", (int)unitType);
            var setting = _useCase.GetScanBaseSetting(PresetType.ptFast, SubLevelType.Level1);
            setting.UnitSpacingInMeter = 0.006;

            _useCase.UpdateSpacingDetailsInSetting(setting, "1/10");

            Assert.Equal(value, setting.SpacingDetail.ScanSpacing10.SpacingValue);
            Assert.Equal(label, setting.SpacingDetail.ScanSpacing10.SpacingLabel);
        }

        [Fact]
        public void ScanModeName_IsEmptyWithoutAMode()
        {
            Assert.Equal(AppResources.ScanModeStandard, _useCase.GetScanModeName(PresetType.ptFast));
            Assert.Equal(string.Empty, _useCase.GetScanModeName(null));
        }
    }
}
