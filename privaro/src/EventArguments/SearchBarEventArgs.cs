using System;

namespace privaro.EventArguments
{
    /// <summary>
    /// This class helps in holding string text. This object need to passed as EventArgs
    /// </summary>
    public class SearchBarEventArgs : EventArgs
    {
        /// <summary>
        /// The text is fixed once built; handlers cannot change it.
        /// </summary>
        public string SearchText { get; private set; }

        public SearchBarEventArgs(string text)
        {
            SearchText = text;
        }
    }
}
