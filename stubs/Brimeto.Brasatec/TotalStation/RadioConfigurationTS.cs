// Stands in for the SDK's total-station radio configuration interfaces.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS
{
    public enum RadioMode
    {
    }

    public interface IRadioConfigurationTS
    {
        RadioMode Mode { get; }
        int Channel { get; set; }
        int ChannelMinimum { get; }
        int ChannelMaximum { get; }
        int NetworkId { get; set; }
        int NetworkIdMinimum { get; }
        int NetworkIdMaximum { get; }
    }

    public interface IBrasatecRadioConfigurationTS : IBrasatecInterface
    {
        IEnumerable<RadioMode> ListSupportedRadioModes();
        bool IsSupported(RadioMode mode);
        IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);
        IRadioConfigurationTS GetRadioConfiguration();
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state);
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback);
        IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult);
        void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback, object state);
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback);
        void EndSetRadioConfiguration(IAsyncResult asyncResult);
    }
}
