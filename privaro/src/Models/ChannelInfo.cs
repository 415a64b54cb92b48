/*
 * Wraps a Wi-Fi channel for display. Setting Channel also recomputes the frequency band through
 * WiFiSettingsUtils, and the string properties turn the channel and frequency into text.
 */
using privaro.Constants;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace privaro.Models
{
  public class ChannelInfo
  {
    private const int ChannelAutoLower = 1000;
    private const int ChannelAutoLower2 = 2000;

    private Channel _channel;

    public Channel Channel
    {
      get
      {
        return _channel;
      }
      set
      {
        _channel = value;
        frequency = WiFiSettingsUtils.GetScannerFrequncyForChannel(_channel);
      }
    }

    public string ChannelString
    {
      get
      {
        // The default channel and the channel values 1000 and 2000 all show as Auto; any other
        // channel shows its enum name.
        return (Channel == default(Channel) || (int)Channel == ChannelAutoLower || (int)Channel == ChannelAutoLower2)
            ? "Auto" : Channel.ToString();
      }
    }

    public Constant.ScannerFrequency frequency;

    public string FrequencyString
    {
      get
      {
        return AppUtils.GetEnumDescription(frequency);
      }
    }

    public ChannelInfo(Channel channel)
    {
      Channel = channel;
    }
  }
}
