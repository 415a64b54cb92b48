/*
 * Wraps radio configuration operations in Begin/End asynchronous pairs for a total station
 * binding. Derived classes supply the modes list and the synchronous create, get and set methods.
 * Each three-argument Begin method passes its synchronous counterpart to AsyncHelper.BeginMethod.
 * Each two-argument overload forwards to the three-argument one with a null state. Each End method
 * hands its IAsyncResult to AsyncHelper.EndMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.RadioConfigurationTS
{
    /// <inheritdoc cref="IBrasatecRadioConfigurationTS" />
    /// <summary>
    ///     A Radio Configuration TS service binding must implement this base class.<para> Details at
    ///         <see cref="IBrasatecRadioConfigurationTS" />
    ///     </para>
    /// </summary>
    public abstract class BrasatecRadioConfigurationTSBase : IBrasatecRadioConfigurationTS
    {
        #region Documented in Interfaces

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                // This property is not virtual, so every derived binding reports this same
                // interface type.
                return InterfaceTypeTotalStation.RadioConfigurationTS;
            }
        }

        /// <inheritdoc />
        public abstract IEnumerable<RadioMode> ListSupportedRadioModes();

        /// <inheritdoc />
        public virtual bool IsSupported(RadioMode mode)
        {
            // ListSupportedRadioModes is called again on every check, and Contains compares with
            // the default equality of RadioMode; an empty list makes every mode unsupported.
            return ListSupportedRadioModes().Contains(mode);
        }

        /// <inheritdoc />
        public abstract IRadioConfigurationTS CreateRadioConfiguration(RadioMode mode);


        /// <inheritdoc />
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback, object state)
        {
            // The method group binds to the derived GetRadioConfiguration override through virtual
            // dispatch.
            return AsyncHelper.BeginMethod(GetRadioConfiguration, asyncCallback, state);
        }

        /// <inheritdoc />
        public abstract IRadioConfigurationTS GetRadioConfiguration();

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetRadioConfiguration(AsyncCallback asyncCallback)
        {
            // A null state is passed on, so the AsyncState of the returned result is null.
            return BeginGetRadioConfiguration(asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual IRadioConfigurationTS EndGetRadioConfiguration(IAsyncResult asyncResult)
        {
            // The type argument matches the return type of GetRadioConfiguration, whose result
            // this method hands back.
            return AsyncHelper.EndMethod<IRadioConfigurationTS>(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback, object state)
        {
            // The configuration is passed along as the single argument for SetRadioConfiguration.
            return AsyncHelper.BeginMethod(SetRadioConfiguration, radioConfiguration, asyncCallback, state);
        }

        /// <inheritdoc />
        public abstract void SetRadioConfiguration(IRadioConfigurationTS radioConfiguration);


        /// <inheritdoc />
        public virtual IAsyncResult BeginSetRadioConfiguration(IRadioConfigurationTS radioConfiguration, AsyncCallback asyncCallback)
        {
            return BeginSetRadioConfiguration(radioConfiguration, asyncCallback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetRadioConfiguration(IAsyncResult asyncResult)
        {
            // SetRadioConfiguration returns nothing, so this End call completes the operation
            // without producing a value.
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }
}
