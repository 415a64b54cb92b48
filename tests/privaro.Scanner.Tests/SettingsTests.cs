using System;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.ViewModels;
using Xunit;

namespace privaro.Scanner.Tests
{
    [Collection("Scanner")]
    public class SettingsTests
    {
        private readonly ScannerFixture _scanner;

        public SettingsTests(ScannerFixture scanner)
        {
            _scanner = scanner;
        }

        [Fact]
        public void ScanSetting_IsSavedAndReadBack()
        {
            var settings = new ScanSettingsUseCase();
            try
            {
                Assert.True(settings.SaveScanSetting(settings.GetScanBaseSetting(PresetType.ptSlow, Constant.SubLevelType.Level2)));

                var current = settings.GetCurrentScanSetting();

                Assert.Equal(PresetType.ptSlow, current.ScanPresetType);
                Assert.Equal(Constant.SubLevelType.Level2, current.ScanSubLevelType);
                Assert.Equal(28000000, current.Points);
                Assert.InRange(current.UnitSpacingInMeter, 0.0005, 0.002);
            }
            finally
            {
                settings.SaveScanSetting(settings.GetScanBaseSetting(PresetType.ptFast, Constant.SubLevelType.Level1));
            }
        }

        [Fact]
        public void ScanSettingsPage_KeepsTheSavedModeSelected_WhenBothModesOfferItsDuration()
        {
            var settings = new ScanSettingsUseCase();
            try
            {
                Assert.True(settings.SaveScanSetting(settings.GetScanBaseSetting(PresetType.Standard, Constant.SubLevelType.Level2)));
                var page = new ScanSettingsViewModel(-1);
                var loaded = new TaskCompletionSource<bool>();
                page.OnDataLoadComplete += (sender, isLoaded) => loaded.TrySetResult(isLoaded);

                page.LoadData();

                Assert.True(loaded.Task.Wait(ScannerFixture.Timeout) && loaded.Task.Result);
                Assert.Equal(Constant.ScanModeButtonState.Selected, page.StandardModeState);
                Assert.Equal(Constant.ScanModeButtonState.Allowed, page.HighSensitivityModeState);
            }
            finally
            {
                settings.SaveScanSetting(settings.GetScanBaseSetting(PresetType.ptFast, Constant.SubLevelType.Level1));
            }
        }

        [Fact]
        public void WhiteBalanceDropdown_ShowsTheImageOfTheOptionItSelectsAsTheOptionsLoad()
        {
            var whiteBalances = new ScanImageSettingsUseCase().GetSupportedWhiteBalanceList();
            var dropdown = new ImageLabelDropdownViewModel();

            dropdown.UpdateDropdownWithItemOptions(whiteBalances.Cast<DropdownItem>().ToList());

            Assert.Same(whiteBalances[0], dropdown.SelectedOption);
            Assert.Equal(whiteBalances[0].ImageName, dropdown.SelectedOptionImage);
        }

        [Fact]
        public void ImageSettings_AreSavedAndReadBack_AndLengthenTheScan()
        {
            var images = new ScanImageSettingsUseCase();
            var before = new ScanSettingsUseCase().GetEstimatedScanTime();
            try
            {
                Assert.True(images.SaveImageSettings(new ScanImageSettingsInfo(true, new ImageWhiteBalanceInfo(WhiteBalanceType.Cloudy, null, null), true)));
                Assert.True(images.SaveImageOverlapSettings(new ImageOverlapInfo(Constant.ImageOverlapType.OverlapType2)));

                var current = images.GetCurrentImageSettings();

                Assert.True(current.IsScanImageEnabled);
                Assert.Equal(WhiteBalanceType.Cloudy, current.WhiteBalance.WhiteBalanceMode);
                Assert.True(current.IsHDREnabled);
                Assert.Equal(Constant.ImageOverlapType.OverlapType2, images.GetImageOverlapSettings().OverlapValue);
                Assert.Equal(before + TimeSpan.FromMinutes(5), new ScanSettingsUseCase().GetEstimatedScanTime());
            }
            finally
            {
                images.SaveImageSettings(new ScanImageSettingsInfo(true, new ImageWhiteBalanceInfo(WhiteBalanceType.Auto, null, null), false));
                images.SaveImageOverlapSettings(new ImageOverlapInfo(Constant.ImageOverlapType.OverlapType0));
            }
        }
    }
}
