namespace privaro.Models
{
    /// <summary>
    /// This represents the model for tutorial screens.
    /// </summary>
    public class TutorialInfoModel
    {
        /// <summary>
        /// Plain text holders for one tutorial screen, with no change notices.
        /// </summary>
        public string InfoTitle { get; set; }
        public string InfoTitleSubject { get; set; }
        public string InfoSubTitle { get; set; }
        public string InfoNavigationTitle { get; set; }
    }
}
