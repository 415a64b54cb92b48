using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Base class for implementing Targets BRASATEC.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This class provides code for default behavior of all Targets functions. It is recommended to
    /// be used in favor of implementing <see cref="IBrasatecTargets"/> from scratch.
    /// </para>
    /// <para>
    /// Especially it provides sane default behavior for all Begin*/End* functions. They are simple
    /// implementations of calling a function asynchronously. Override these functions if you have an
    /// implementation that supports asynchronicity natively and need better performance.
    /// </para>
    /// </remarks>
    public abstract class BrasatecTargetsBase
        : IBrasatecTargets
    {
        /// <summary>
        /// Triggers a new target changed event.
        /// </summary>
        /// <param name="newTarget">New target.</param>
        protected virtual void OnTargetChanged(ITarget newTarget)
        {
            // The args are built even when nobody is subscribed.
            TargetChangedEventArgs args = new TargetChangedEventArgs(newTarget);
            // The delegate is copied to a local first. A handler removed on another thread between
            // the null check and the call then cannot cause a null invocation.
            EventHandler<TargetChangedEventArgs> handler = TargetChanged;
            if (null != handler)
            {
                // Handlers run synchronously on the calling thread, in subscription order. An
                // exception from a handler propagates to whoever raised the change.
                handler(this, args);
            }
        }

        /// <summary>
        /// See <see cref="IBrasatecInterface.InterfaceType"/>.
        /// </summary>
        public InterfaceType InterfaceType
        {
            // The value is fixed and identifies this as the target interface, whatever the derived
            // class is.
            get { return Brimeto.Brasatec.Interfaces.TotalStation.InterfaceTypeTotalStation.Target; }
        }
        /// <summary>
        /// See <see cref="IBrasatecTargets.IsSupported"/>.
        /// </summary>
        public virtual bool IsSupported(TargetType type)
        {
            // This calls the abstract list on every query. Derived classes whose list is costly to
            // build can override this method.
            return ListSupportedTargetTypes().Contains(type);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargets.ListSupportedTargetTypes"/>.
        /// </summary>
        public abstract IEnumerable<TargetType> ListSupportedTargetTypes();

        /// <summary>
        /// See <see cref="IBrasatecTargets.BeginGetTarget(AsyncCallback,object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginGetTarget(AsyncCallback callback, object state)
        {
            // The delegate binds to the virtual GetTarget, so the derived implementation runs
            // asynchronously through AsyncHelper.
            return AsyncHelper.BeginMethod(this.GetTarget, callback, state);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargets.BeginGetTarget(AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginGetTarget(AsyncCallback callback)
        {
            // The short overload always passes a null state object.
            return BeginGetTarget(callback, null);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargets.EndGetTarget"/>.
        /// </summary>
        public virtual ITarget EndGetTarget(IAsyncResult asyncResult)
        {
            // The result must come from BeginGetTarget, since the return value is read as ITarget.
            return AsyncHelper.EndMethod<ITarget>(asyncResult);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargets.GetTarget"/>.
        /// </summary>
        public abstract ITarget GetTarget();

        /// <summary>
        /// See <see cref="IBrasatecTargets.BeginSetTarget"/>.
        /// </summary>
        public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback, object state)
        {
            // The target is passed through unchanged to the virtual SetTarget.
            return AsyncHelper.BeginMethod(this.SetTarget, target, callback, state);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargets.BeginSetTarget(Brimeto.Brasatec.Interfaces.TotalStation.Targets.ITarget,System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginSetTarget(ITarget target, AsyncCallback callback)
        {
            // The short overload always passes a null state object.
            return BeginSetTarget(target, callback, null);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargets.EndSetTarget"/>.
        /// </summary>
        public virtual void EndSetTarget(IAsyncResult asyncResult)
        {
            // This pairs with BeginSetTarget. There is no return value because SetTarget returns
            // void.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="IBrasatecTargets.SetTarget"/>.
        /// </summary>
        public abstract void SetTarget(ITarget target);

        /// <summary>
        /// See <see cref="IBrasatecTargets.TargetChanged"/>.
        /// </summary>
        public virtual event EventHandler<TargetChangedEventArgs> TargetChanged;

        /// <summary>
        /// See <see cref="IBrasatecTargets.CreateTarget"/>.
        /// </summary>
        /// <param name="targetType">Type of target that should be created.</param>
        /// <returns>A proper created <see cref="ITarget"/>.</returns>
        public abstract ITarget CreateTarget(TargetType targetType);

    }
}
