/*
 * Bundles a preset, a sub level, a scan size and a time estimate. The constructor sets only these
 * four, leaving Points, UnitSpacingInMeter and SpacingDetail at their defaults for callers to
 * fill.
 */
using privaro.Constants;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Models
{
  public class ScanSetting
  {
    public Constant.SubLevelType ScanSubLevelType;
    public PresetType ScanPresetType;
    public ScanTimeInfo ScanTime;
    public int Points;
    public double UnitSpacingInMeter;
    public ScanSpacingDetail SpacingDetail;
    public double ScanSize;
    public ScanSetting(PresetType scanPresetType, Constant.SubLevelType scanSubLevelType, double scanSize, ScanTimeInfo scanTimeInfo)
    {
      ScanPresetType = scanPresetType;
      ScanSubLevelType = scanSubLevelType;
      ScanSize = scanSize;
      ScanTime = scanTimeInfo;
    }
  }
}
