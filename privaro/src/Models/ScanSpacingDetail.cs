/*
 * Holds four ScanSpacing entries, one per spacing property, and raises a property-change
 * notification whenever any of them is replaced, so bound views refresh.
 */
namespace privaro.Models
{
    /// <summary>
    /// This represents information about the spacing of the scan file.
    /// </summary>
    public class ScanSpacingDetail : NotifyPropertyChangeBaseModel
    {
        /// <summary>
        /// Every setter here notifies on each assignment, even when the same instance is assigned
        /// again.
        /// </summary>
        private ScanSpacing _scanSpacing10;
        public ScanSpacing ScanSpacing10
        {
            get => _scanSpacing10;
            set
            {
                _scanSpacing10 = value;
                // Changes inside a ScanSpacing object are reported by that object itself, not by
                // this holder.
                OnPropertyChanged(nameof(ScanSpacing10));
            }
        }

        private ScanSpacing _scanSpacing35;
        public ScanSpacing ScanSpacing35
        {
            get => _scanSpacing35;
            set
            {
                _scanSpacing35 = value;
                OnPropertyChanged(nameof(ScanSpacing35));
            }
        }

        private ScanSpacing _scanSpacing50;
        public ScanSpacing ScanSpacing50
        {
            get => _scanSpacing50;
            set
            {
                _scanSpacing50 = value;
                OnPropertyChanged(nameof(ScanSpacing50));
            }
        }

        private ScanSpacing _scanSpacing80;
        public ScanSpacing ScanSpacing80
        {
            get => _scanSpacing80;
            set
            {
                _scanSpacing80 = value;
                OnPropertyChanged(nameof(ScanSpacing80));
            }
        }
    }
}
