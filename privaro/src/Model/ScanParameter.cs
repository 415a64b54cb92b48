/*
 * Holds one set of scan settings alongside the options offered for each. Every chosen value
 * (images on or off, preset, sub level, white balance, exposure mode, overlap level) has a
 * matching Values sequence listing its allowed options, and there is also a project name. No
 * property raises a change notification, and nothing here checks that a chosen value is among its
 * listed options.
 */
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision.Image;
using Brimeto.Brasatec.Interfaces.Vision.Panorama;

namespace privaro.Model
{
    public class ScanParameter
    {
        public bool WithImages { get; set; }
        public IEnumerable<bool> WithImagesValues { get; set; }
        public string ProjectName { get; set; }
        public PresetType PresetType { get; set; }
        public int SubLevel { get; set; }
        public IEnumerable<PresetType> PresetTypeValues { get; set; }
        public IEnumerable<int> SubLevelValues { get; set; }
        public WhiteBalanceType WhitbalanceType { get; set; }
        public IEnumerable<WhiteBalanceType> WhitbalanceTypeValues { get; set; }
        public PanoramaExposureMode ExposureMode { get; set; }
        public IEnumerable<PanoramaExposureMode> ExposureModeValues { get; set; }
        public int OverlapLevel { get; set; }
        public IEnumerable<int> OverlapLevelValues { get; set; }
    }
}
