using Urho;
using privaro.Utility;

namespace privaro.ViewModels
{
    #region Class:- StationViewerOptions
    /// <summary>
    /// Carries the image location for the station viewer; assets are resolved under the
    /// "CustomModels" resource path.
    /// </summary>
    public class StationViewerOptions : ApplicationOptions
    {
        // The URI where the image is which should be displayed.
        public readonly string ImagePath;

        // ApplicationOptions with a custom resource path that points to our own assets directory
        public StationViewerOptions(string location) : base("CustomModels") 
        {
            // The URI where the image is which should be displayed.
            this.ImagePath = location;
        }
    }
    #endregion
    #region Class:-StationViewModel

    public class StationViewModel : BasePageViewModel
    {
        #region Property Declaration

        public string StationViewTitle { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// The title reads as station text, the name and view text joined by single spaces; a null
        /// name leaves just the two spaces.
        /// </summary>
        public StationViewModel(string stationName)
        {
            StationViewTitle = Resource.AppResources.StationText + " " + stationName + " " + Resource.AppResources.ViewText ;
        }
        #endregion
    }
    #endregion
}
