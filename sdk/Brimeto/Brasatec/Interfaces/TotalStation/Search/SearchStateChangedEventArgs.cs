using System;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Called if search state is changed.
    /// </summary>
    public class SearchStateChangedEventArgs : EventArgs
    {
		/// <summary>
		/// Carries the new search state as given, with no validation.
		/// </summary>
		public SearchStateChangedEventArgs(SearchState state)
		{
			this.SearchState = state;
		}

        public SearchState  SearchState { get; private set; }
    }
}
