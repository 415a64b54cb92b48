using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///   Implementation of the search view.
    /// </summary>
    public class SearchParameterView : ISearchParameterView
    {
        /// <summary>
        ///   Contains the view.
        /// </summary>
        private SearchView view;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterView" /> class.
        /// </summary>
        /// <param name="defaultView">The mode.</param>
        public SearchParameterView(SearchView defaultView)
        {
            // Stored as given without validation; Type always reports View.
            view = defaultView;
        }

        /// <summary>
        ///   Gets the search parameter type.
        /// </summary>
        /// <value>
        ///   The type.
        /// </value>
        public SearchParameterType Type => SearchParameterType.View;

        /// <summary>
        ///   Gets or sets the view.
        /// </summary>
        /// <value>
        ///   The view.
        /// </value>
        public virtual SearchView View
        {
            get => view;

            // Setter is unrestricted, so any SearchView value replaces the default.
            set => view = value;
        }
    }
}
