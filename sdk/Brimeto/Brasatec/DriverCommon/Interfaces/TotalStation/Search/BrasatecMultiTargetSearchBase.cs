using System;
using System.Collections.Generic;
using System.Linq;

using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Base class for a multi target search.
    /// </summary>
    public abstract class BrasatecMultiTargetSearchBase : IBrasatecMultiTargetSearch
    {
        #region Private Variables
        /// <summary>
        /// The current search state.
        /// </summary>
        private SearchState searchState = SearchState.Idle;

        /// <summary>
        /// The search state changed event.
        /// </summary>
        private EventHandler<SearchStateChangedEventArgs> searchStateChanged;

        /// <summary>
        /// The new search observation event.
        /// </summary>
        private EventHandler<SearchObservationsEventArgs> newSearchObservations;

        /// <summary>
        /// The new search progress event.
        /// </summary>
        private EventHandler<SearchProgressEventArgs> newSearchProgress;
        #endregion Private Variables

        #region Protected Members
        /// <summary>
        /// Gets the supported parameter types.
        /// </summary>
        protected abstract IEnumerable<SearchParameterType> SupportedTypes { get; }

        /// <summary>
        /// Creates the parameter.
        /// </summary>
        /// <param name="parameterType">Type of the parameter.</param>
        /// <returns>
        /// The created search parameter.
        /// </returns>
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);

        /// <summary>
        /// Starts to search for targets.
        /// </summary>
        /// <param name="parameter">The search configuration parameter.</param>
        public abstract void Search(IEnumerable<ISearchParameter> parameter);

        /// <summary>
        /// Cancels the search.
        /// </summary>
        public abstract void CancelSearch();
        #endregion Protected Members

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="BrasatecMultiTargetSearchBase"/> class.
        /// </summary>
        protected BrasatecMultiTargetSearchBase()
        {
            this.searchState = SearchState.Idle;
        }
        #endregion Constructor

        #region IBrasatecMultiTargetSearch Members
        /// <summary>
        /// Called when the search state has been changed.
        /// </summary>
        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged
        {
            add
            {
                EventHandler<SearchStateChangedEventArgs> oldHandler;
                EventHandler<SearchStateChangedEventArgs> assumed = this.searchStateChanged;
                do
                {
                    oldHandler = assumed;
                    // Delegates are immutable, so Combine returns a new invocation list and leaves
                    // oldHandler untouched. With no subscribers yet (null), the result is just
                    // value.
                    EventHandler<SearchStateChangedEventArgs> newHandler = (EventHandler<SearchStateChangedEventArgs>)Delegate.Combine(oldHandler, value);
                    // Publish the new list only if the field still holds the list this attempt was
                    // built from. CompareExchange returns the value it actually found, so a
                    // mismatch means another thread added or removed a handler in between, and the
                    // loop rebuilds from that newer list. Without the loop, a concurrent
                    // subscription could be silently lost.
                    assumed = System.Threading.Interlocked.CompareExchange(
                        ref this.searchStateChanged, newHandler, oldHandler);
                }
                while (assumed != oldHandler);
            }

            remove
            {
                EventHandler<SearchStateChangedEventArgs> oldHandler;
                EventHandler<SearchStateChangedEventArgs> assumed = this.searchStateChanged;
                do
                {
                    oldHandler = assumed;
                    // Remove yields null once the last handler is gone, which is the "no
                    // subscribers" state that the raise methods check for. Removing a handler that
                    // was never added leaves the list unchanged.
                    EventHandler<SearchStateChangedEventArgs> newHandler = (EventHandler<SearchStateChangedEventArgs>)Delegate.Remove(oldHandler, value);
                    // Retries on contention in the same way as the add accessor, so a concurrent
                    // add is never overwritten by this removal.
                    assumed = System.Threading.Interlocked.CompareExchange(
                        ref this.searchStateChanged, newHandler, oldHandler);
                }
                while (assumed != oldHandler);
            }
        }

        /// <summary>
        /// Called when new search observation are found.
        /// </summary>
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations
        {
            add
            {
                EventHandler<SearchObservationsEventArgs> oldHandler;
                EventHandler<SearchObservationsEventArgs> assumed = this.newSearchObservations;
                do
                {
                    oldHandler = assumed;
                    EventHandler<SearchObservationsEventArgs> newHandler = (EventHandler<SearchObservationsEventArgs>)Delegate.Combine(oldHandler, value);
                    // This uses the same lock-free compare-and-retry pattern as
                    // SearchStateChanged, so concurrent subscribers on different threads are all
                    // kept.
                    assumed = System.Threading.Interlocked.CompareExchange(
                        ref this.newSearchObservations, newHandler, oldHandler);
                }
                while (assumed != oldHandler);
            }

            remove
            {
                EventHandler<SearchObservationsEventArgs> oldHandler;
                EventHandler<SearchObservationsEventArgs> assumed = this.newSearchObservations;
                do
                {
                    oldHandler = assumed;
                    EventHandler<SearchObservationsEventArgs> newHandler = (EventHandler<SearchObservationsEventArgs>)Delegate.Remove(oldHandler, value);
                    // Retries until the removal is applied to the list that is current at the
                    // moment of the exchange.
                    assumed = System.Threading.Interlocked.CompareExchange(
                        ref this.newSearchObservations, newHandler, oldHandler);
                }
                while (assumed != oldHandler);
            }
        }

        /// <summary>
        /// Called when new search progress is available.
        /// </summary>
        public virtual event EventHandler<SearchProgressEventArgs> NewSearchProgress
        {
            add
            {
                EventHandler<SearchProgressEventArgs> oldHandler;
                EventHandler<SearchProgressEventArgs> assumed = this.newSearchProgress;
                do
                {
                    oldHandler = assumed;
                    EventHandler<SearchProgressEventArgs> newHandler = (EventHandler<SearchProgressEventArgs>)Delegate.Combine(oldHandler, value);
                    // This uses the same compare-and-retry pattern, because progress subscribers
                    // may attach while a search is running on another thread.
                    assumed = System.Threading.Interlocked.CompareExchange(
                        ref this.newSearchProgress, newHandler, oldHandler);
                }
                while (assumed != oldHandler);
            }

            remove
            {
                EventHandler<SearchProgressEventArgs> oldHandler;
                EventHandler<SearchProgressEventArgs> assumed = this.newSearchProgress;
                do
                {
                    oldHandler = assumed;
                    EventHandler<SearchProgressEventArgs> newHandler = (EventHandler<SearchProgressEventArgs>)Delegate.Remove(oldHandler, value);
                    // Retries until the removal is applied to the current list, so no concurrent
                    // change is overwritten.
                    assumed = System.Threading.Interlocked.CompareExchange(
                        ref this.newSearchProgress, newHandler, oldHandler);
                }
                while (assumed != oldHandler);
            }
        }

        /// <summary>
        /// Gets the search state.
        /// </summary>
        public SearchState SearchState
        {
            get
            {
                return this.searchState;
            }

            protected set
            {
                // The state is stored before the event is raised, so handlers that read
                // SearchState see the new value. The event fires on every assignment, even when
                // the value is the same as before.
                this.searchState = value;
                // Handlers run synchronously on the thread that set the state, so a slow handler
                // delays the subclass code that changed it.
                this.OnSearchStateChanged(this, new SearchStateChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Lists the supported parameter types.
        /// </summary>
        /// <returns>
        /// The list of supported parameter types.
        /// </returns>
        public virtual IEnumerable<SearchParameterType> ListSupportedParameterTypes()
        {
            // The subclass sequence is returned as is, so callers see the same instance that
            // IsSupported scans.
            return this.SupportedTypes;
        }

        /// <summary>
        /// Determines whether the specified type is supported.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>
        ///   <c>true</c> if the specified type is supported; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool IsSupported(SearchParameterType type)
        {
            // This enumerates SupportedTypes on every call, so each query costs a linear scan of
            // whatever sequence the subclass returns.
            return this.SupportedTypes.Contains(type);
        }

        /// <summary>
        /// Starts to search for targets asynchronously.
        /// </summary>
        /// <param name="parameter">The search configuration parameter.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// The async result.
        /// </returns>
        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state)
        {
            // The abstract Search runs through AsyncHelper, so state changes and events raised by
            // a subclass may arrive on a thread other than the caller's.
            return AsyncHelper.BeginMethod(this.Search, parameter, callback, state);
        }

        /// <summary>
        /// Starts to search for targets asynchronously.
        /// </summary>
        /// <param name="parameter">The search configuration parameter.</param>
        /// <param name="callback">The callback.</param>
        /// <returns>
        /// The async result.
        /// </returns>
        public virtual IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback)
        {
            // This overload passes no user state, so AsyncState on the result is null.
            return this.BeginSearch(parameter, callback, null);
        }

        /// <summary>
        /// Ends to search asynchronously.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            // Pass the result returned by BeginSearch to finish that operation.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Cancels the search asynchronously.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        /// <returns>
        /// The async result.
        /// </returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // Cancellation goes through the same helper, so it can overlap a BeginSearch that is
            // still running. Subclasses must tolerate CancelSearch being called at any time.
            return AsyncHelper.BeginMethod(this.CancelSearch, callback, state);
        }

        /// <summary>
        /// Cancels the search asynchronously.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <returns>
        /// The async result.
        /// </returns>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            // This overload passes no user state, so AsyncState is null.
            return this.BeginCancelSearch(callback, null);
        }

        /// <summary>
        /// Ends to cancel search asynchronously.
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            // Pass the result returned by BeginCancelSearch to finish the cancellation.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets the type of the interface.
        /// </summary>
        /// <value>
        /// The type of the interface.
        /// </value>
        public Brasatec.InterfaceType InterfaceType
        {
            get
            {
                // This is fixed for every subclass, so each multi-target driver reports the same
                // interface type.
                return InterfaceTypeTotalStation.MultiTargetSearch;
            }
        }
        #endregion
        
        #region Protected Members
        /// <summary>
        /// Called when search state has been changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchStateChangedEventArgs"/> instance containing the event data.</param>
        private void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            if (this.searchStateChanged != null)
            {
                this.searchStateChanged(sender, e);
            }
        }

        /// <summary>
        /// Called when new search observation are found.
        /// </summary>
        /// <param name="e">The <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Observations.SearchObservationsEventArgs"/> instance containing the event data.</param>
        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            // The list is copied once into a local, so a concurrent removal of the last handler
            // between the null check and the call cannot lead to invoking null.
            EventHandler<SearchObservationsEventArgs> handler = this.newSearchObservations;

            if (handler != null)
            {
                // The event is raised on the caller's thread. An exception from a handler
                // propagates back into the subclass that reported the observations.
                handler(this, e);
            }
        }

        /// <summary>
        /// Called when new search progress is available.
        /// </summary>
        /// <param name="e">The <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchProgressEventArgs"/> instance containing the event data.</param>
        protected virtual void OnNewSearchProgress(SearchProgressEventArgs e)
        {
            // A single read of the field gives a stable list. Handlers removed after this point
            // can still receive this one notification.
            EventHandler<SearchProgressEventArgs> handler = this.newSearchProgress;

            if (handler != null)
            {
                handler(this, e);
            }
        }
        #endregion Protected Members
    }
}
