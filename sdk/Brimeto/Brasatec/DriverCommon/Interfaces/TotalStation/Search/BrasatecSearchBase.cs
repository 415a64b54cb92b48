using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

// ReSharper disable once CheckNamespace
namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///     A searchable total station service binding must implement this base class.<para>Details at
    ///         <see cref="IBrasatecSearch" />
    ///     </para>
    /// </summary>
    public abstract class BrasatecSearchBase : IBrasatecSearch
    {
        #region Documented in interfaces

        /// <summary>
        ///     The state of the search interface.
        /// </summary>
        private SearchState _searchState;


        /// <inheritdoc />
        public virtual event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;

        /// <inheritdoc />
        /// <summary>
        ///     Generic event for the OnNewSearchObservations;<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        public virtual event EventHandler<SearchObservationsEventArgs> NewSearchObservations;

        /// <inheritdoc />
        /// <summary>
        ///     Gets or sets the search state.
        /// </summary>
        /// <value>The search state.</value>
        public virtual SearchState SearchState
        {
            get { return _searchState; }
            protected set
            {
                // The field is stored before the event is raised, so a handler that reads
                // SearchState sees the new value.
                _searchState = value;
                // The event fires on every assignment, even when the new value equals the current
                // one, so subscribers can see repeated states.
                OnSearchStateChanged(this, new SearchStateChangedEventArgs(value));
            }
        }


        /// <summary>
        ///     Raises the search state changed event EvenHandler.
        /// </summary>
        private void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removing itself between the
            // null check and the call cannot cause a null reference.
            var handler = SearchStateChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        ///     Raises the search observation event EventHandler.
        /// </summary>
        /// <param name="e">The <see cref="SearchObservationsEventArgs" /> instance containing the event data.</param>
        protected virtual void OnNewSearchObservations(SearchObservationsEventArgs e)
        {
            // Same local-copy pattern as the state event; the sender is always this instance, and
            // derived drivers call this method to publish observations.
            var handler = NewSearchObservations;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <inheritdoc />
        public abstract IEnumerable<SearchParameterType> ListSupportedParameterTypes();

        /// <inheritdoc />
        /// <summary>
        ///     Determines whether the specific parameter type is supported.<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        public virtual bool IsSupported(SearchParameterType type)
        {
            // ListSupportedParameterTypes is re-run on every call, so an override that builds the
            // list lazily pays that cost each time; an empty list makes every type unsupported.
            return ListSupportedParameterTypes().Contains(type);
        }

        /// <inheritdoc />
        public abstract ISearchParameter CreateParameter(SearchParameterType parameterType);


        /// <inheritdoc />
        public abstract bool IsTargetSupported(ITarget target);

        /// <inheritdoc />
        /// <summary>
        ///     Begins the asynchronous search.<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        /// <param name="parameter">The search parameter.</param>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state)
        {
            // Search runs through AsyncHelper, so any exception it throws is expected to surface
            // when EndSearch is called rather than here.
            return AsyncHelper.BeginMethod<ISearchParameter>(Search, parameter, callback, state);
        }

        /// <inheritdoc />
        public abstract void Search(ISearchParameter parameter);

        /// <inheritdoc />
        /// <summary>
        ///     Begins the asynchronous search.<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        /// <param name="parameter">The search parameter.</param>
        /// <param name="callback">The callback.</param>
        public virtual IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback)
        {
            // A null state is passed, so callers of this overload get null from
            // IAsyncResult.AsyncState.
            return BeginSearch(parameter, callback, null);
        }

        /// <inheritdoc />
        /// <summary>
        ///     Ends the asynchronous search.<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndSearch(IAsyncResult asyncResult)
        {
            // The IAsyncResult passed here must be the one returned by BeginSearch; Search returns
            // nothing, so no value is read.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        /// <summary>
        ///     Begins the cancel search.<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="state">The state.</param>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback, object state)
        {
            // CancelSearch is wrapped the same way as Search, so a cancel can be started while a
            // search begun with BeginSearch is still in progress.
            return AsyncHelper.BeginMethod(CancelSearch, callback, state);
        }

        /// <inheritdoc />
        /// <summary>
        ///     Begins the cancel search.<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        /// <param name="callback">The callback.</param>
        public virtual IAsyncResult BeginCancelSearch(AsyncCallback callback)
        {
            return BeginCancelSearch(callback, null);
        }

        /// <inheritdoc />
        /// <summary>
        ///     Ends the cancel search.<para>Details at
        ///         <see cref="IBrasatecSearch" />
        ///     </para>
        /// </summary>
        /// <param name="asyncResult">The async result.</param>
        public virtual void EndCancelSearch(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public abstract void CancelSearch();
        #endregion

        /// <summary>
        ///     Initializes a new instance of the <see cref="BrasatecSearchBase" /> class with a default SearchState
        ///     of <see cref="SearchState.NotSearching" />.
        /// </summary>
        protected BrasatecSearchBase()
        {
            // The field is set directly instead of through the property so no SearchStateChanged
            // event fires during construction, before any handler could subscribe.
            _searchState = SearchState.NotSearching;
        }

        /// <summary>
        ///     Gets the type of the BRASATEC interface.
        /// </summary>
        /// <value>The type of the BRASATEC interface.</value>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeTotalStation.Search; }
        }
    }
}
