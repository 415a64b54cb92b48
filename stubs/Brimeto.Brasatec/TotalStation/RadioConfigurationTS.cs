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
        int ChannelMinimum { get; }
        int ChannelMaximum { get; }
        int NetworkIdMinimum { get; }
        int NetworkIdMaximum { get; }
    }

    public interface IBrasatecRadioConfigurationTS : IBrasatecInterface
    {
        IEnumerable<RadioMode> ListSupportedRadioModes();
        IRadioConfigurationTS GetRadioConfiguration();
        IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state);
        void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);
        IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback, object state);
    }
}
