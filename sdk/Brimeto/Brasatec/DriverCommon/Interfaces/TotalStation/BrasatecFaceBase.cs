/*
 * Base for face-control drivers: a subclass supplies the synchronous ListSupportedInstrumentFaces,
 * GetFace and ChangeFace, and this class builds the support check and the Begin/End asynchronous
 * pairs on top of them. Each Begin call hands its synchronous method to AsyncHelper.BeginMethod,
 * and each End call takes the IAsyncResult that Begin returned and passes it to
 * AsyncHelper.EndMethod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    public abstract class BrasatecFaceBase : IBrasatecFace
    {
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeTotalStation.Face; }
        }

        public abstract IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();

        public abstract InstrumentFace GetFace();

        public abstract void ChangeFace();

        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.ChangeFace, callback, state);
        }

        /// <summary>
        /// Convenience overload that forwards with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginChangeFace(AsyncCallback callback)
        {
            return this.BeginChangeFace(callback, null);
        }

        public virtual void EndChangeFace(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Enumerates the subclass's list afresh on every call and compares with default equality,
        /// so an empty list makes every face unsupported.
        /// </summary>
        public virtual bool IsSupported(InstrumentFace face)
        {
            return ListSupportedInstrumentFaces().Contains(face);
        }

        public virtual IAsyncResult BeginGetFace(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<InstrumentFace>(GetFace, callback, state);
        }

        public virtual IAsyncResult BeginGetFace(AsyncCallback callback)
        {
            return this.BeginGetFace(callback, null);
        }

        public virtual InstrumentFace EndGetFace(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<InstrumentFace>(asyncResult);
        }
    }
}
