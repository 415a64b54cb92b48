using privaro.Constants;
using Xamarin.Essentials;

namespace privaro.Utility
{
    /// <summary>
    /// Utility class to maintain state of initial tutorial.
    /// </summary>
    public static class AppTutorialUtils
    {
        /// <summary>
        /// Flags the tutorial view in "DONE" state permanently. Uses preference file to save state.
        /// </summary>
        /// <param name="tutorialViewType"> provide enum TutorialViewType </param>
        public static void SetTutorialViewAsCompleted(Constants.Constant.TutorialViewType tutorialViewType)
        {
            // The key is the enum member name, so renaming a member drops the saved state for it.
            Preferences.Set(tutorialViewType.ToString(), true);
        }

        /// <summary>
        /// Returns the status of tutorial view, whether completed. 
        /// </summary>
        /// <param name="tutorialViewType"> provide enum TutorialViewType </param>
        /// <returns></returns>
        public static bool IsTutorialCompletedForView(Constants.Constant.TutorialViewType tutorialViewType)
        {
            // Returns false when nothing was ever saved.
            return Preferences.Get(tutorialViewType.ToString(), false);
        }

        /// <summary>
        /// Returns the status of first onboarding tutorial view, whether completed or not. 
        /// </summary>
        /// <returns></returns>
        public static bool IsInitialOnboardingCompleted()
        {
            return IsTutorialCompletedForView(Constant.TutorialViewType.InitialOnboard);
        }

        /// <summary>
        /// Checks where user has seen EULA.
        /// </summary>
        /// <returns> true of EULA has been seen by the user else false</returns>
        public static bool IsEULACompleted()
        {
            // The key "EULAStatus" must match the one written by MarkEULACompleted.
            return Preferences.Get("EULAStatus", false);
        }

        /// <summary>
        /// Marks the EULA as done for user so that no user gets blocked next time.
        /// </summary>
        public static void MarkEULACompleted()
        {
            Preferences.Set("EULAStatus", true);
        }
    }
}
