using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.TargetAiming
{
    /// <summary>
    /// Base class for implementing Target Aiming BRASATEC.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class provides code for default behavior of all target aiming functions. It is recommended to
    /// be used in favor of implementing <see cref="IBrasatecTargetAimingBeta"/> from scratch.
    /// </para>
    /// <para>
    /// Especially it provides sane default behavior for all Begin*/End* functions. They are simple
    /// implementations of calling a function asynchronously. Override these functions if you have an
    /// implementation that supports asynchronicity natively and need better performance.
    /// </para>
    /// </remarks>
    public abstract class BrasatecTargetAimingBase
        : IBrasatecTargetAimingBeta
    {
        /// <summary>
        /// See <see cref="IBrasatecInterface.InterfaceType"/>.
        /// </summary>
        public Brimeto.Brasatec.InterfaceType InterfaceType
        {
            // The value is fixed and identifies this as the target aiming interface.
            get { return Brimeto.Brasatec.Interfaces.TotalStation.InterfaceTypeTotalStation.TargetAiming; }
        }
        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.IsSupported"/>.
        /// </summary>
        public virtual bool IsSupported(TargetAimingParameterType type)
        {
            // This enumerates ListSupportedParameterTypes on every call. Override it if building
            // the list is costly.
            return ListSupportedParameterTypes().Contains(type);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.ListSupportedParameterTypes"/>.
        /// </summary>
        public abstract IEnumerable<TargetAimingParameterType> ListSupportedParameterTypes();

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.BeginSetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameter,System.AsyncCallback,object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback, object state)
        {
            // The parameter object is handed unchanged to the derived SetTargetAimingParameter,
            // which runs through AsyncHelper.
            return AsyncHelper.BeginMethod(this.SetTargetAimingParameter, parameter, callback, state);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.BeginSetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.ITargetAimingParameter,System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginSetTargetAimingParameter(ITargetAimingParameter parameter, AsyncCallback callback)
        {
            // The short overload always passes a null state object.
            return BeginSetTargetAimingParameter(parameter, callback, null);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.EndSetTargetAimingParameter"/>.
        /// </summary>
        public virtual void EndSetTargetAimingParameter(IAsyncResult asyncResult)
        {
            // This pairs with BeginSetTargetAimingParameter. There is no result because the setter
            // returns void.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.SetTargetAimingParameter"/>.
        /// </summary>
        public abstract void SetTargetAimingParameter(ITargetAimingParameter parameter);

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.BeginGetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType,System.AsyncCallback,object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback, object state)
        {
            // Only the parameter type is passed here. The derived GetTargetAimingParameter builds
            // or looks up the returned object.
            return AsyncHelper.BeginMethod(this.GetTargetAimingParameter, parameter, callback, state);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.BeginGetTargetAimingParameter(Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming.TargetAimingParameterType,System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginGetTargetAimingParameter(TargetAimingParameterType parameter, AsyncCallback callback)
        {
            // The short overload always passes a null state object.
            return BeginGetTargetAimingParameter(parameter, callback, null);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.EndGetTargetAimingParameter"/>.
        /// </summary>
        public virtual ITargetAimingParameter EndGetTargetAimingParameter(IAsyncResult asyncResult)
        {
            // The result must come from BeginGetTargetAimingParameter, since it is read as
            // ITargetAimingParameter.
            return AsyncHelper.EndMethod<ITargetAimingParameter>(asyncResult);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.GetTargetAimingParameter"/>.
        /// </summary>
        public abstract ITargetAimingParameter GetTargetAimingParameter(TargetAimingParameterType parameter);

        /// <summary>
        /// See <see cref="IBrasatecTargetAimingBeta.CreateParameter"/>.
        /// </summary>
        /// <param name="parameterType">Type of target parameter that should be created.</param>
        /// <returns>A proper created <see cref="ITargetAimingParameter"/>.</returns>
        public abstract ITargetAimingParameter CreateParameter(TargetAimingParameterType parameterType);
    }
}
