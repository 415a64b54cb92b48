/*
 * Holds a radio mode together with a channel and a network id, each limited to an inclusive range.
 * The range limits are fixed at construction and cannot be changed from outside. The property
 * setters reject out-of-range values with ArgumentOutOfRangeException. The constructor stores the
 * initial channel and network id directly, without that check.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
    public class RadioConfiguration : IRadioConfigurationTS
    {
        int _networkId;
        int _channel;

        /// <summary>
        /// The argument order is the channel limits, then the network limits, then the starting
        /// channel and network id.
        /// </summary>
        public RadioConfiguration(RadioMode mode, int channelMin, int channelMax, int networkMin, int networkMax, int channel, int networkId)
        {
            Mode = mode;
            ChannelMinimum = channelMin;
            NetworkIdMaximum = networkMax;
            _channel = channel;
            ChannelMaximum = channelMax;
            NetworkIdMinimum = networkMin;
            _networkId = networkId;
        }

        public RadioMode Mode { get; private set; }

        public virtual int Channel
        {
            get { return _channel; }
            set
            {
                // The bounds are inclusive: with a minimum of 1 and a maximum of 16, the value 16
                // is stored and 17 throws. If the minimum is greater than the maximum, every value
                // is rejected.
                if (value < ChannelMinimum || value > ChannelMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format("Channel must be between {0} and {1}; observed: {2}", ChannelMinimum, ChannelMaximum, value));
                }
                _channel = value;
            }
        }

        public int ChannelMinimum { get; private set; }
        public int ChannelMaximum { get; private set; }

        public virtual int NetworkId
        {
            get { return _networkId; }
            set
            {
                // This uses the same inclusive check as Channel, but the message reports only the
                // bounds and not the rejected value.
                if (value < NetworkIdMinimum || value > NetworkIdMaximum)
                {
                    throw new ArgumentOutOfRangeException("value", string.Format("NetworkId must be between {0} and {1}.", NetworkIdMinimum, NetworkIdMaximum));
                }
                _networkId = value;
            }
        }

        public int NetworkIdMinimum { get; private set; }
        public int NetworkIdMaximum { get; private set; }
    }
}
