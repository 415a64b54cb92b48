using System;
using LorbeVio.Interface;

namespace LorbeVio.Platforms.Mobile
{
    /// <summary>
    /// What the mobile tracker records; everything is on until switched off. Switching IP, network
    /// or orientation tracking raises OnValueChanged with the option that changed.
    /// </summary>
    public class DeviceAutoTrackingOptions : IAutoTrackingOptions
    {
        bool shouldTrackIp = true;
        bool shouldTrackNetworkStatus = true;
        bool shouldTrackOrientation = true;

        public event EventHandler<AutoTrackingOptionChangedArg> OnValueChanged;

        public bool ShouldTrackSession { get; set; } = true;

        public bool ShouldTrackIp
        {
            get => shouldTrackIp;
            set => SetValue(ref shouldTrackIp, value, TractOptionValue.ShouldTrackIp);
        }

        public bool ShouldTrackNetworkStatus
        {
            get => shouldTrackNetworkStatus;
            set => SetValue(ref shouldTrackNetworkStatus, value, TractOptionValue.ShouldTrackNetworkStatus);
        }

        public bool ShouldTrackOrientation
        {
            get => shouldTrackOrientation;
            set => SetValue(ref shouldTrackOrientation, value, TractOptionValue.ShouldTrackOrientation);
        }

        void SetValue(ref bool field, bool value, TractOptionValue option)
        {
            if (field != value)
            {
                field = value;
                OnValueChanged?.Invoke(this, new AutoTrackingOptionChangedArg(option));
            }
        }
    }

    public class AutoTrackingOptionChangedArg : EventArgs
    {
        public AutoTrackingOptionChangedArg(TractOptionValue option)
        {
            trackOption = option;
        }

        public TractOptionValue trackOption;
    }
}
