/*
 * Reads and changes the scanner's Wi-Fi settings through one shared instance. Each public call
 * first re-reads the current sensor and, when it is connected, its Wi-Fi configuration interface,
 * and keeps both in fields. Reads and writes are asynchronous: each Begin call returns at once,
 * and a stored callback finishes it and reports through MessagingCenter as a
 * WifiChannelFetchComplete, WifiChannelFetchError or ChangeWifiChannel message sent by this
 * instance. The applied channel is read separately through a diagnostics get command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privaro.EventArguments;
using privaro.Utility;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.Diagnostics;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;
using Xamarin.Forms;

namespace privaro.Repository
{
  public class WifiInfoRepo : IWifiInfoRepo
  {
    /// <summary>
    /// Sent as the diagnostics get request code; the first four bytes of the reply are read as the
    /// applied channel number.
    /// </summary>
    private const uint WiFiDebugOptionRequestCode = 1026;
    /// <summary>
    /// Replaced only while the sensor is connected, so after a disconnect it keeps the last
    /// interface, and before any connection it is null.
    /// </summary>
    private IBrasatecWifiConfiguration WifiConfiguration; 
    private ISensor _sensor;
    private static object _sharedInstanceLock = new object();
    /// <summary>
    /// Marked volatile so the unlocked first check in SharedInstance sees the published reference
    /// rather than a stale one.
    /// </summary>
    private static volatile WifiInfoRepo _sharedInstance = null;
    private readonly AsyncCallback _wifiInfoCallBack;
    private readonly AsyncCallback _changeWifiSettingsCallBack;

    /// <summary>
    /// Double-checked locking: the outer check skips the lock once the instance exists, and the
    /// inner one stops two racing threads from each constructing one.
    /// </summary>
    public static WifiInfoRepo SharedInstance
    {
      get
      {
        if (_sharedInstance == null)
        {
          lock (_sharedInstanceLock)
          {
            if (_sharedInstance == null)
            {
              _sharedInstance = new WifiInfoRepo();
            }
          }
        }
        return _sharedInstance;
      }
    }

    private WifiInfoRepo()
    {
      // The configuration interface is first taken here and taken again from the current sensor
      // before each request, so a later connection or reconnection is picked up.
      RefreshWifiConfiguration();
      _wifiInfoCallBack = WifiDetailsObtained;
      _changeWifiSettingsCallBack = WifiSettingsModified;
    }

    /// <summary>
    /// Exceptions while fetching the interface are only logged, and WifiConfiguration keeps its
    /// previous value.
    /// </summary>
    private void RefreshWifiConfiguration()
    {
      _sensor = Core.SensorController.Instance.Sensor;
      try
      {
        if (_sensor?.ConnectionState == ConnectionState.Connected)
        {
          WifiConfiguration = (_sensor as IBrasatecInterfaceProvider)?.GetInterface<IBrasatecWifiConfiguration>();
        }
      }
      catch (Exception e)
      {
        LogUtils.Log("WifiInfo Exception" + e.StackTrace);
      }
    }

    /// <summary>
    /// Runs on the BRASATEC callback thread, so subscribers to these messages get them off the UI
    /// thread.
    /// </summary>
    private void WifiDetailsObtained(IAsyncResult result)
    {
      try
      {
        WifiSettings wifiSettings = WifiConfiguration.EndGetWifiSettings(result);
        // The channel is not taken from the returned settings but read from the sensor by a
        // diagnostics command, which returns -1 on failure instead of throwing.
        int channel = GetCurrentlyAppliedChannel();
        CountryCode countryCode = GetCountryCodeFromWiFiSettings(wifiSettings);
        MessagingCenter.Send(this, "WifiChannelFetchComplete", new Models.WifiSettingInfo(wifiSettings, channel, countryCode));
      }
      catch(Exception e)
      {
        LogUtils.Log("WifiDetailsObtained Exception: " + e.Message);
        // Any exception here, for example from EndGetWifiSettings or from a null interface, is
        // reported with status false and the exception message.
        MessagingCenter.Send(this, "WifiChannelFetchError", new ScannerEventStatus() { status = false, message = e.Message });
      }
    }

    private void WifiSettingsModified(IAsyncResult result)
    {
      try
      {
        // A failure is sent under the same message name as success, so subscribers must check
        // status.
        WifiConfiguration.EndSetWifiSettings(result);
        MessagingCenter.Send(this, "ChangeWifiChannel", new ScannerEventStatus() { status = true });
      }
      catch (Exception e)
      {
        LogUtils.Log("WifiSettingsModified Exception: " + e.Message);
        MessagingCenter.Send(this, "ChangeWifiChannel", new ScannerEventStatus() { status = false, message = e.Message});
      }
    }

    /// <summary>
    /// Only starts the read; the result arrives later through WifiDetailsObtained. A failure to
    /// start, such as a null interface before any connection, is reported here as
    /// WifiChannelFetchError.
    /// </summary>
    public void GetWifiChannelDetail()
    {
      try 
      {
      RefreshWifiConfiguration();
      WifiConfiguration.BeginGetWifiSettings(_wifiInfoCallBack);
      }
      catch(Exception e)
      {
        LogUtils.Log("GetWifiChannelDetail Exception: " + e.Message);
        MessagingCenter.Send(this, "WifiChannelFetchError", new ScannerEventStatus() { status = false, message = e.Message });
      }
    }

    /// <summary>
    /// Only supplied values become parameters. A null channel skips the channel entry, a null
    /// restrictionInfo skips the restrictions, and each unset restriction field keeps whatever
    /// CreateWifiParameter gave it. For example, no channel and a restriction with only CountryCode
    /// set sends one restrictions parameter. Parameters are created before the try, so a failure
    /// there reaches the caller rather than a ChangeWifiChannel message.
    /// </summary>
    public void ChangeWifiChannelAndRestrictions(Channel? channel, Models.WiFiRestrictionInfo restrictionInfo)
    {
      RefreshWifiConfiguration();
      List<IWifiParameter> parameters = new List<IWifiParameter>();
      if (channel.HasValue)
      {
        IWifiParameterChannel channelParameter = WifiConfiguration.CreateWifiParameter<IWifiParameterChannel>(WifiParameterType.Channel);
        channelParameter.Channel = channel.Value;
        parameters.Add(channelParameter);
      }

      if(restrictionInfo != null)
      {
        var restrictionParameter = WifiConfiguration.CreateWifiParameter<IWifiParameterRestrictions>(WifiParameterType.Restrictions);
        if (restrictionInfo.IndoorChannelOnly.HasValue)
        {
          restrictionParameter.IndoorOnly = restrictionInfo.IndoorChannelOnly.Value;
        }

        if(restrictionInfo.UseDFSChannel.HasValue)
        {
          restrictionParameter.UseDFS60s = restrictionInfo.UseDFSChannel.Value;
        }

        if(restrictionInfo.CountryCode.HasValue)
        {
          restrictionParameter.CountryCode = restrictionInfo.CountryCode.Value;
        }

        parameters.Add(restrictionParameter);
      }


      try 
      {
        var settings = new WifiSettings(parameters);

        WifiConfiguration.BeginSetWifiSettings(settings, _changeWifiSettingsCallBack);
      }
      catch(Exception e)
      {
        LogUtils.Log("ChangeWifiChannel Exception: " + e.Message);
        MessagingCenter.Send(this, "ChangeWifiChannel", new ScannerEventStatus() { status = false, message = e.Message});
      }
    }

    /// <summary>
    /// Returns null when there is no configuration interface or no channel parameter.
    /// </summary>
    public IEnumerable<Channel> GetListOfSupportedChannels()
    {
      RefreshWifiConfiguration();
      IWifiParameterChannel parameter = WifiConfiguration?.CreateWifiParameter<IWifiParameterChannel>(WifiParameterType.Channel);
      return parameter?.ListSupportedChannels();
    }

    /// <summary>
    /// Returns -1 on any failure. A missing provider gives null data, which BitConverter rejects,
    /// and a reply shorter than four bytes also throws; both are caught and logged. The bytes are
    /// read in the machine's byte order.
    /// </summary>
    public int GetCurrentlyAppliedChannel()
    {
      int channel = -1;
      RefreshWifiConfiguration();
      try 
      {
        byte[] data = (_sensor as IBrasatecInterfaceProvider)?.GetInterface<IBrasatecDiagnostics>().SendGetCommand(WiFiDebugOptionRequestCode, null, 0u);
        channel = BitConverter.ToInt32(data, 0);
      }
      catch(Exception e)
      {
        LogUtils.Log("GetCurrentlyAppliedChannel Exception: " + e?.ToString());
      }
      return channel;
    }

    /// <summary>
    /// Uses the first restrictions parameter in the settings. Null settings or no such parameter
    /// give the default CountryCode, which is logged like any other value.
    /// </summary>
    public CountryCode GetCountryCodeFromWiFiSettings(WifiSettings wifiSettings)
    {
      CountryCode countryCode = default(CountryCode);

      try
      {
        IWifiParameterRestrictions restriction = wifiSettings?.Parameters?.FirstOrDefault(param => param is IWifiParameterRestrictions) as IWifiParameterRestrictions;
        if (restriction != null)
        {
          countryCode = restriction.CountryCode;
        }
        LogUtils.Log("WiFiInfoRepo::GetCountryCodeFromWiFiSettings CountryCode: " + countryCode.ToString());
      }
      catch (Exception e)
      {
        LogUtils.Log("GetCountryCodeFromWiFiSettings Exception: " + e?.ToString());
      }
      return countryCode;
    }
  }
}
