using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <summary>
    ///   Implementation of the search target mode.
    /// </summary>
    public class SearchParameterTargetMode : ISearchParameterTargetMode
    {
        /// <summary>
        ///   Contains the mode.
        /// </summary>
        private TargetMode targetMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchParameterTargetMode" /> class.
        /// </summary>
        /// <param name="defaultTargetMode">The target mode.</param>
        public SearchParameterTargetMode(TargetMode defaultTargetMode)
        {
            // Default target mode is stored as given, without checking that it is a defined
            // TargetMode value.
            targetMode = defaultTargetMode;
        }

        /// <summary>
        ///   Gets the search parameter type.
        /// </summary>
        /// <value>
        ///   The type.
        /// </value>
        public SearchParameterType Type => SearchParameterType.TargetMode;

        /// <summary>
        ///   Gets or sets the target mode.
        /// </summary>
        public virtual TargetMode TargetMode { get => targetMode; set => targetMode = value; }
    }
}
