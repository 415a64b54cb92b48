/*
 * Holds the top, centre and bottom image paths of a scan view, each raising a change notification
 * when set, plus a position index for each slot.
 */
namespace privaro.Models
{
  public class ScanImageInfo : NotifyPropertyChangeBaseModel
    {
        private string _topImage;
        private string _centerImage;
        private string _bottomImage;
        /// <summary>
        /// The position indices start at -1, outside any zero-based index. They are plain fields,
        /// so changing them notifies no binding.
        /// </summary>
        public int TopPositionIndex = -1;
        public int CenterPositionIndex = -1;
        public int BottomPositionIndex = -1;

        public string TopImage
        {
            get
            {
                return _topImage;
            }
            set
            {
                _topImage = value;
                OnPropertyChanged(nameof(TopImage));
            }
        }

        public string CenterImage
        {
            get
            {
                return _centerImage;
            }
            set
            {
                _centerImage = value;
                OnPropertyChanged(nameof(CenterImage));
            }
        }

        public string BottomImage
        {
            get
            {
                return _bottomImage;
            }
            set
            {
                _bottomImage = value;
                OnPropertyChanged(nameof(BottomImage));
            }
        }
    }
}
