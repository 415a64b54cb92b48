/*
 * Base for horizontal-angle-offset drivers: a subclass implements the synchronous set and get of
 * the offset and inherits Begin/End asynchronous wrappers that route those calls through
 * AsyncHelper. This class passes the offset through untouched, with no range or unit check of its
 * own.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    public abstract class BrasatecHorizontalAngleAdjustmentBase : IBrasatecHorizontalAngleAdjustment
    {
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeTotalStation.HorizontalAngleAdjustment; }
        }

        public abstract void SetHorizontalAngleOffset(double horizontalAngleOffset);

        public abstract double GetHorizontalAngleOffset();

        /// <summary>
        /// Here the type argument double is the setter's parameter type, and the offset is carried
        /// to AsyncHelper with the method. In BeginGetHorizontalAngleOffset the same type argument
        /// names the getter's result instead, and the argument list decides which BeginMethod
        /// overload applies.
        /// </summary>
        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback
            callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(this.SetHorizontalAngleOffset, horizontalAngleOffset, callback,
                state);
        }

        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback)
        {
            return this.BeginSetHorizontalAngleOffset(horizontalAngleOffset, callback, null);
        }

        public virtual void EndSetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<double>(this.GetHorizontalAngleOffset, callback, state);
        }

        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback)
        {
            return this.BeginGetHorizontalAngleOffset(callback, null);
        }

        /// <summary>
        /// Returns the offset that GetHorizontalAngleOffset produced for the operation the matching
        /// Begin call started, as retrieved by AsyncHelper.EndMethod&lt;double&gt;.
        /// </summary>
        public virtual double EndGetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<double>(asyncResult);
        }
    }
}
