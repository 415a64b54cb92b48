/*
 * Runs a four-step onboarding tutorial. Setting TutorialInfoIndex copies that step's texts from
 * TutorialInfoList into bindable properties, and the commands move the index forward, back or
 * straight to the last step. The last step exposes the WiFi settings option. Its command records
 * initial onboarding as completed, opens WiFi settings, sets IsWiFiSettingsOpened and sends an
 * analytics event. Another command copies a fixed string to the clipboard and switches the copy
 * control's colors. Construction also starts driver initialization through InitDriverUseCase.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Interfaces;
using privaro.Models;
using privaro.Utility;

namespace privaro.ViewModels
{
    public class StartTutorialViewModel : BaseViewModel
    {
        public delegate void TutorialCompletionCallback();

        /// <summary>
        /// Never assigned, so it stays 0; it marks the first step and the lower bound for going
        /// back.
        /// </summary>
        private int _initialInfoIndex;
        private string _titleText;
        private string _titleSubjectText;
        private string _subtitleText;
        /// <summary>
        /// Shown only until the constructor sets the first step, which then overwrites it.
        /// </summary>
        private string _navigationText = Resource.AppResources.Next;
        private int _tutorialInfoIndex;
        private bool _IsPreviousInfoAvailable;
        private bool _showWiFiSettingOption;
        /// <summary>
        /// These public fields back the copy control's color properties and start at the default
        /// colors until a copy succeeds.
        /// </summary>
        public Color _copyControlColor = UIConstants.PasswordDefaultBorderColor;
        public Color _copyControlBGColor = UIConstants.PasswordDefaultBGColor;
        private InitDriverUseCase _initDriverUseCase;
        /// <summary>
        /// Only SaveStateAndOpenWiFiSettings sets this to true, and nothing here resets it.
        /// </summary>
        public bool IsWiFiSettingsOpened = false;

        public string TitleText
        {
            get
            {
                return _titleText;
            }

            set
            {
                _titleText = value;
                OnPropertyChanged(nameof(TitleText));
            }
        }

        public string TitleSubjectText
        {
            get
            {
                return _titleSubjectText;
            }

            set
            {
                _titleSubjectText = value;
                OnPropertyChanged(nameof(TitleSubjectText));
            }
        }

        public string SubTitleText
        {
            get
            {
                return _subtitleText;
            }

            set
            {
                _subtitleText = value;
                OnPropertyChanged(nameof(SubTitleText));
            }
        }

        public string NavigationText
        {
            get
            {
                return _navigationText;
            }

            set
            {
                _navigationText = value;
                OnPropertyChanged(nameof(NavigationText));
            }
        }

        public int TutorialInfoIndex
        {
            get
            {
                return _tutorialInfoIndex;
            }

            set
            {
                _tutorialInfoIndex = value;
                // An index at or beyond the list's end is stored, but the visible texts keep the
                // previous step's values.
                if (_tutorialInfoIndex < TutorialInfoList.Count)
                {
                    TitleText = TutorialInfoList[_tutorialInfoIndex].InfoTitle;
                    SubTitleText = TutorialInfoList[_tutorialInfoIndex].InfoSubTitle;
                    TitleSubjectText = TutorialInfoList[_tutorialInfoIndex].InfoTitleSubject;
                    NavigationText = TutorialInfoList[_tutorialInfoIndex].InfoNavigationTitle;

                    // With four steps, only index 3 shows the WiFi settings option.
                    ShowWiFiSettingOption = (_tutorialInfoIndex == (TutorialInfoList.Count - 1)) ? true : false;
                }

                // Step 0 hides backward navigation, and every later step shows it.
                IsPreviousInfoAvailable = (_tutorialInfoIndex == 0) ? false : true;

                // Always raise the changed event for tutorial info index, because it can change even if it has same value.
                // Mostly because of IsPreviousInfoAvailable member which can have either true or false.
                OnPropertyChanged(nameof(TutorialInfoIndex));
            }
        }

        public bool IsPreviousInfoAvailable
        {
            get
            {
                return _IsPreviousInfoAvailable;
            }

            set
            {
                _IsPreviousInfoAvailable = value;
                OnPropertyChanged(nameof(IsPreviousInfoAvailable));
            }
        }

        public bool ShowWiFiSettingOption
        {
            get
            {
                return _showWiFiSettingOption;
            }

            set
            {
                _showWiFiSettingOption = value;
                OnPropertyChanged(nameof(ShowWiFiSettingOption));
            }
        }

        /// <summary>
        /// CopyPasswordToClipboard switches this color to the copied value, and nothing here
        /// switches it back.
        /// </summary>
        public Color CopyControlColor
        {
            get
            {
                return _copyControlColor;
            }

            set
            {
                _copyControlColor = value;
                OnPropertyChanged(nameof(CopyControlColor));
            }
        }

        public Color CopyControlBGColor
        {
            get
            {
                return _copyControlBGColor;
            }

            set
            {
                _copyControlBGColor = value;
                OnPropertyChanged(nameof(CopyControlBGColor));
            }
        }

        public List<TutorialInfoModel> TutorialInfoList { get; set; }

        public ICommand NextInfoCommand { get; set; }
        public ICommand PreviousInfoCommand { get; set; }
        public ICommand SkipTutorialCommand { get; set; }
        public ICommand WiFiSettingsCommand { get; set; }
        public ICommand CopyPasswordCommand { get; set; }

        public StartTutorialViewModel()
        {
            // The order of these entries is the step order, and the last one must stay last
            // because TutorialInfoIndex ties the WiFi option to Count - 1.
            TutorialInfoList = new List<TutorialInfoModel>
            {
                new TutorialInfoModel
                {
                    InfoTitle = Resource.AppResources.StartTutorialTitle1,
                    InfoTitleSubject = Resource.AppResources.StartTutorialTitleSubject1,
                    InfoSubTitle = Resource.AppResources.StartTutorialSubTitle1,
                    InfoNavigationTitle = Resource.AppResources.Next,
                },
                new TutorialInfoModel
                {
                    InfoTitle = Resource.AppResources.StartTutorialTitle2,
                    InfoTitleSubject = Resource.AppResources.StartTutorialTitleSubject2,
                    InfoSubTitle = Resource.AppResources.StartTutorialSubTitle2,
                    InfoNavigationTitle = Resource.AppResources.Next,
                },
                new TutorialInfoModel
                {
                    InfoTitle = Resource.AppResources.StartTutorialTitle3,
                    InfoTitleSubject = Resource.AppResources.StartTutorialTitleSubject3,
                    InfoSubTitle = Resource.AppResources.StartTutorialSubTitle3,
                    InfoNavigationTitle = Resource.AppResources.Begin,
                },
                new TutorialInfoModel
                {
                    InfoTitle = Resource.AppResources.StartTutorialTitle4,
                    InfoTitleSubject = Resource.AppResources.StartTutorialTitleSubject4,
                    InfoSubTitle = Resource.AppResources.StartTutorialSubTitle4,
                    InfoNavigationTitle = Resource.AppResources.WiFiSettings,
                },
            };

            // Each command runs synchronously on execution and has no CanExecute condition.
            NextInfoCommand = new Command(LoadNextTutorialInfo);
            PreviousInfoCommand = new Command(LoadPreviousTutorialInfo);
            SkipTutorialCommand = new Command(SkipTutorial);
            WiFiSettingsCommand = new Command(SaveStateAndOpenWiFiSettings);
            CopyPasswordCommand = new Command(CopyPasswordToClipboard);
            // This must follow the list's creation because the setter reads TutorialInfoList;
            // going through the setter fills every text property for step 0.
            TutorialInfoIndex = _initialInfoIndex;

            // The use case must exist before InitializeDriver runs, and a subclass override runs
            // here before the subclass constructor's body.
            _initDriverUseCase = new InitDriverUseCase();
            InitializeDriver();
        }

        public void LoadNextTutorialInfo()
        {
            // At index 3 with four steps, 4 is not below 4, so the index stays put and no change
            // event is raised.
            if ((TutorialInfoIndex + 1) < TutorialInfoList.Count)
            {
                TutorialInfoIndex++;
            }
        }

        public void LoadPreviousTutorialInfo()
        {
            // Going back stops at step 0, so a negative index is never reached through this
            // command.
            if (TutorialInfoIndex > _initialInfoIndex)
            {
                TutorialInfoIndex--;
            }
        }

        public void SkipTutorial()
        {
            // Jumps straight to the last step, which shows the WiFi settings option.
            TutorialInfoIndex = TutorialInfoList.Count - 1;
        }

        public void SaveStateAndOpenWiFiSettings()
        {
            // Writes the InitialOnboard flag to Preferences, so IsInitialOnboardingCompleted
            // returns true from now on.
            AppTutorialUtils.SetTutorialViewAsCompleted(Constants.Constant.TutorialViewType.InitialOnboard);
            DependencyService.Get<IDeviceSettingsHelper>().OpenWiFiSettings();
            IsWiFiSettingsOpened = true;
            // The event names the new-scanner connection mode as its detail.
            LorbeVioUseCase.SendAnalyticsEvent(TELVITROScannerConnectionEvent.CreateEvent("CONNECT_TO_SCANNER", "CONNECT_TO_SCANNER", Constants.Constant.ConnectionViewMode.NewScannerMode.ToString()));
        }

        public void CopyPasswordToClipboard()
        {
            // The work is marshalled to the main thread, where the bound color properties are
            // changed.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // The colors change only after the clipboard write succeeds; on an exception
                    // they keep their current values and only a log line is written.
                    await Clipboard.SetTextAsync("<SCANNER_WIFI_PASSWORD>");
                    // Copy Password into Clip board
                    CopyControlColor = UIConstants.PasswordCopiedBorderColor;
                    CopyControlBGColor = UIConstants.PasswordCopiedBGColor;
                }
                catch (Exception e)
                {
                    LogUtils.Log($"Exception while copy password text. Message: {e.Message}");
                }
            });
        }

        /// <summary>
        /// Initiaizes license for T-TPSDK
        /// </summary>
        public virtual void InitializeDriver()
        {
            // Being virtual, an override replaces this call, including the one made from the
            // constructor.
            _initDriverUseCase.InitWithV2Licensing();
        }
    }
}
