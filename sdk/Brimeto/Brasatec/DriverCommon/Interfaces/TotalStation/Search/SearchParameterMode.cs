using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///   Implementation of the search mode.
    /// </summary>
    public class SearchParameterMode : ISearchParameterMode
    {
        private SearchMode mode;

        /// <summary>
        ///   Initializes a new instance of the <see cref="SearchParameterMode" /> class.
        /// </summary>
        /// <param name="defaultSearchMode">The search mode.</param>
        public SearchParameterMode(SearchMode defaultSearchMode)
        {
            // No validation; any SearchMode value, including an undefined enum value, is stored
            // and returned.
            mode = defaultSearchMode;
        }

        /// <summary>
        ///   Gets the search parameter type.
        /// </summary>
        /// <value>
        ///   The type.
        /// </value>
        public SearchParameterType Type => SearchParameterType.Mode;

        /// <summary>
        ///   Gets or sets the mode.
        /// </summary>
        /// <value>
        ///   The mode.
        /// </value>
        public virtual SearchMode Mode
        {
            get => mode;

            // Setter is unrestricted, so the mode can be changed freely after construction; Type
            // always reports Mode.
            set => mode = value;
        }
    }
}
