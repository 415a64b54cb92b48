/*
 * Event data for search progress as a whole-number percentage.
 */
using System;
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
	/// <summary>
	/// Called if search progress is changed.
	/// </summary>
	public class SearchProgressEventArgs : EventArgs
	{
		/// <summary>
		/// Accepts 0 to 100 inclusive; -1 or 101 throws ArgumentOutOfRangeException before any
		/// value is stored.
		/// </summary>
		public SearchProgressEventArgs(int percentage)
		{
			if(percentage < 0 || percentage > 100)
			{
				throw new ArgumentOutOfRangeException("percentage", "Should be between 0 and 100.");
			}
			Percentage = percentage;
		}

		public int Percentage { get; private set; }
    }
}
