/*
 * Shows the scans of one project as a bindable, searchable list and handles deleting a single scan
 * or the whole project. Files arrive from the base class through OnScanDataReceived. That method
 * builds the full model list in _scanListUnfiltered on a background task, then publishes a
 * filtered copy to ScanList on the main thread. RegisterForScanFileEventsAndLoadData subscribes to
 * repository messages and starts the fetch, and UnregisterForScanFileEvents removes those
 * subscriptions. Deletion is a request followed by a reply: CurrentScanForDeletion or the project
 * flag is set before the request, and the "ScanDataDelete" message handler reads that state and
 * then clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using privaro.Constants;
using privaro.Core;
using privaro.DomainUseCase;
using privaro.EventArguments;
using privaro.Models;
using privaro.Repository;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.Files;
using Xamarin.Forms;
using static privaro.Constants.Constant;

namespace privaro.ViewModels
{
    /// <summary>
    /// Two lists are kept. _scanListUnfiltered holds every scan of the project, and ScanList holds
    /// what the view shows once the search string is applied. Searches always filter from the
    /// unfiltered list, so hidden scans are never lost.
    /// </summary>
    public class ScanListViewModel : ScanDataViewModel
    {
        /// <summary>
        /// Raised only when a delete started by DeleteScanProject reports success. It carries the
        /// project that was being deleted.
        /// </summary>
        public event EventHandler<ProjectInformation> OnDeleteProjectComplete;

        ProjectInformation _currentProjectInfo;
        /// <summary>
        /// Set by DeleteScanProject and read by the "ScanDataDelete" handler to tell a project
        /// deletion from a single-scan deletion. The handler resets it after every result, success
        /// or failure.
        /// </summary>
        bool _isScanProjectDeleteInitiated;

        List<ScanModel> _scanListUnfiltered;
        /// <summary>
        /// Scan targeted by the pending delete or swipe action. The delete handler and
        /// CloseSwipeItem set it back to null once they are done with it.
        /// </summary>
        public ScanModel CurrentScanForDeletion;

        List<ScanModel> _scanList;
        /// <summary>
        /// The setter raises change notification, so the view only updates when a new list is
        /// assigned, not when the existing list is mutated.
        /// </summary>
        public List<ScanModel> ScanList
        {
            get => _scanList;
            set
            {
                _scanList = value;
                OnPropertyChanged("ScanList");
            }
        }


        string _projectName;
        public string ProjectName
        {
            get => _projectName;
            set
            {
                _projectName = value;
                OnPropertyChanged("ProjectName");
            }
        }

        /// <summary>
        /// Compared by SetProjectAsSelected to skip reselecting the project that is already shown.
        /// </summary>
        public string ProjectFolderName;

        /// <summary>
        /// Starts with the fetching message. Once the list has loaded it switches to the
        /// no-search-results message in search mode, or otherwise to the full no-scans view with
        /// icon, title, subtitle and message.
        /// </summary>
        public override void UpdateNoDataUI()
        {
            NoDataViewBindViewModel.UpdateMessageView(AppResources.ScanListFetchingMsg);
            if (_scanListLoaded)
            {
                if ( _listViewMode == ResultViewMode.SearchResult )
                {
                    NoDataViewBindViewModel.UpdateMessageView(AppResources.NoSearchResults);
                    return;
                }

                NoDataViewBindViewModel.UpdateDetailView("ic_no_scans.png",
                                                     AppResources.NoScansTitle,
                                                     AppResources.NoScansSubTitle,
                                                     AppResources.NoScansMessage);
            }
        }

        private bool _isMoreOptionAvailable = false;
        public bool IsMoreOptionAvailable
        {
            get => _isMoreOptionAvailable;
            set
            {
                _isMoreOptionAvailable = value;
                OnPropertyChanged("IsMoreOptionAvailable");
            }
        }
        /// <summary>
        /// Null project info gives an empty name and folder name instead of an exception.
        /// initialSession is handed to IsInitialSession.
        /// </summary>
        public ScanListViewModel(ProjectInformation projectInformation, bool initialSession = false)
        {
            // Null check and provide default value if needed.
            ProjectName = projectInformation?.Name ?? String.Empty;
            ProjectFolderName = projectInformation?.folderInfo?.Name ?? String.Empty;
            _currentProjectInfo = projectInformation;

            ScanList = new List<ScanModel>();
            _scanListUnfiltered = new List<ScanModel>();
            _scanDataType = Constant.ScanDataType.ScanFile;
            _defaultPrimaryActionMode = Constant.PrimaryActionMode.NewScan;
            IsInitialSession = initialSession;
        }

        protected override void OnScanDataReceived(List<IFileInfo> scanfiles)
        {
            _scanListUnfiltered?.Clear(); // Clear this list so that GetSearchResultOnScanData() is not impacted by leftover data from last call.

            // Processing runs off the UI thread, and ScanList is assigned inside
            // BeginInvokeOnMainThread so its change notification reaches the view from the main
            // thread. The current _searchString is applied again, so an active search survives a
            // refresh.
            Task.Run(() =>
            {
                // Create the ScanModel List with all data. 
                _scanListUnfiltered = _scanfileUseCase.GetProcessedScanFileData(scanfiles, ProjectName, IsScannerIdle);

                // Update the ScanList with all data or apply filter on existing.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    ScanList = GetSearchResultOnScanData(_searchString, _scanListUnfiltered.Cast<BaseScanInfo>().ToList())?.Cast<ScanModel>().ToList(); ;
                });
            });
        }

        public void RegisterForScanFileEventsAndLoadData()
        {
            // Fetch errors are forwarded to OnDataFetchFailed with the message and description
            // from the repository.
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanListFetchError", (arg1, eventStatus) =>
            {
                OnDataFetchFailed(eventStatus.message, eventStatus.description);
            });

            // Received files are passed to OnReceiveScanDataResult on the main thread.
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, List<IFileInfo>>(this, "Scan List Data", (arg1, scanfiles) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    OnReceiveScanDataResult(scanfiles);
                });
            });

            // The fetch starts only after the data and error subscriptions exist, so an early
            // reply has a listener.
            GetScanData();

            // On success with the project flag set, the handler only raises
            // OnDeleteProjectComplete. Otherwise it removes the scan's image, drops the scan from
            // both lists and sends an analytics event. On failure it picks project or scan
            // wording. A "DeleteNotAllowed" reason for a scan also marks that scan as not
            // updatable.
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete", (repo, deletionActionStatus) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (deletionActionStatus.status)
                    {
                        if (_isScanProjectDeleteInitiated)
                        {
                            OnDeleteProjectComplete?.Invoke(this, _currentProjectInfo);
                        }
                        else
                        {
                            _manageScanFileUseCase.DeleteScanFileImage(CurrentScanForDeletion);
                            RemoveFromScanList(); // Update list first
                            if (_isScanProjectDeleteInitiated)
                            {
                                await TrackAnalyticsDeleteScanProject(CurrentScanForDeletion?.Name ?? string.Empty);
                            }
                            else
                            {
                                await TrackAnalyticsDeleteScanFile(CurrentScanForDeletion?.Name ?? string.Empty);
                            }
                        }
                    }
                    else
                    {
                        string message = _isScanProjectDeleteInitiated ? AppResources.ErrorWhileDeletingProject : AppResources.ErrorWhileDeletingStation;
                        string title = _isScanProjectDeleteInitiated ? AppResources.ErrorDeleteProject : AppResources.ErrorDeleteScan;

                        if (!_isScanProjectDeleteInitiated && deletionActionStatus.failureReason == "DeleteNotAllowed")
                        {
                            message = AppResources.ScanDeleteNotAllowedMessage;
                            CurrentScanForDeletion.IsDataUpdateAllowed = false;
                        }

                        ReportError(title, message);
                        LorbeVioUseCase.SendAnalyticsEvent((TELVITROErrorEvent.CreateEvent("REPORT_ERROR", AppResources.Error, message)));
                    }

                    // Cleared after the awaited analytics call, so that call can still read the
                    // scan name.
                    CurrentScanForDeletion = null;
                    _isScanProjectDeleteInitiated = false;
                });
            });
        }

        /// <summary>
        /// Copies ScanList, removes the scan from the copy and assigns the copy, so the setter's
        /// notification fires. The unfiltered list is edited in place. The no-data status is
        /// refreshed afterwards. Nothing happens when no scan is pending.
        /// </summary>
        private void RemoveFromScanList()
        {
            if (CurrentScanForDeletion != null)
            {
                if (ScanList != null && ScanList.Contains(CurrentScanForDeletion))
                {
                    List<ScanModel> newScanList = new List<ScanModel>(ScanList);
                    newScanList.Remove(CurrentScanForDeletion);
                    ScanList = newScanList;
                }
                if (_scanListUnfiltered?.Contains(CurrentScanForDeletion)??false) // Null check is needed since control flow may go to else block with null value.
                {
                    _scanListUnfiltered.Remove(CurrentScanForDeletion);
                }

                UpdateDataUnavailableStatus();
            }
        }

        /// <summary>
        /// Removes all three subscriptions made in RegisterForScanFileEventsAndLoadData and then
        /// calls DataUpdateFinished.
        /// </summary>
        public void UnregisterForScanFileEvents()
        {
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanListFetchError");
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, List<IFileInfo>>(this, "Scan List Data");
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete");

            DataUpdateFinished();
        }

        /// <summary>
        /// Forces every row's swipe menu shut and hides the more-options panel.
        /// </summary>
        internal void CloseOpenedSwipeItem()
        {
            foreach (var scanItem in ScanList)
            {
                scanItem?.ForceCloseCommand?.Execute(null);
            }

            ResetViewMoreOptions();
        }

        /// <summary>
        /// Filters from _scanListUnfiltered rather than ScanList. Narrowing the keyword and then
        /// widening it again brings back rows that were hidden.
        /// </summary>
        public override void ShowSearchResult(String searchKeyword)
        {
            var scanList = GetSearchResultOnScanData(searchKeyword, _scanListUnfiltered.Cast<BaseScanInfo>().ToList());
            ScanList = scanList?.Cast<ScanModel>().ToList();
        }

        /// <summary>
        /// Removes a scan outside the delete-message flow. It overwrites any pending
        /// CurrentScanForDeletion.
        /// </summary>
        public void RemoveDeletedScanFromList(ScanModel scanModel)
        {
            CurrentScanForDeletion = scanModel;
            RemoveFromScanList();
        }

        public void ToggleViewMoreOptions()
        {
            IsMoreOptionAvailable = !IsMoreOptionAvailable;
        }
        public void ResetViewMoreOptions()
        {
            IsMoreOptionAvailable = false;
        }

        /// <summary>
        /// Counts the unfiltered list, so a search with no matches still counts as having data.
        /// </summary>
        protected override bool HasScanData()
        {
            return (_scanListUnfiltered?.Count > 0);
        }

        /// <summary>
        /// Only sends the request; the outcome arrives later as a "ScanDataDelete" message. The
        /// caller must set CurrentScanForDeletion first, or nothing is sent.
        /// </summary>
        internal void DeleteScanData()
        {
            if (CurrentScanForDeletion != null)
            {
                _manageScanFileUseCase.DeleteScanData(CurrentScanForDeletion.FileInfo);
            }
        }

        /// <summary>
        /// The flag is set before the request so the message handler treats the reply as a project
        /// deletion. Without folder info nothing is sent and the flag stays unchanged.
        /// </summary>
        internal void DeleteScanProject()
        {
            if (_currentProjectInfo?.folderInfo != null)
            {
                _isScanProjectDeleteInitiated = true;
                _manageScanFileUseCase.DeleteScanData(_currentProjectInfo.folderInfo);
            }
        }

        internal void CloseSwipeItem()
        {
            if (CurrentScanForDeletion != null)
            {
                CurrentScanForDeletion.ForceCloseCommand.Execute(null);
                CurrentScanForDeletion = null;
            }
        }

        /// <summary>
        /// Passes the new idle state to every scan in the full list, so scans hidden by the current
        /// search are updated too.
        /// </summary>
        protected override void OnScannerStateChanged(bool isScannerIdle)
        {
            base.OnScannerStateChanged(isScannerIdle);
            ModifyDataUpdateAllowedStatus(_scanListUnfiltered?.Cast<BaseScanInfo>()?.ToList(), isScannerIdle);
        }

        /// <summary>
        /// Returns true with no change when the name equals the current folder name. Otherwise it
        /// looks up the project and asks the use case to select it. On success it replaces the
        /// name, folder and project info and empties both lists so the next fetch fills them. It
        /// returns false when the project is unknown or selection fails.
        /// </summary>
        public bool SetProjectAsSelected(string projectName)
        {
            var isProjectSupported = true;
            if (!ProjectFolderName.Equals(projectName))
            {
                ProjectInformation projectInfo = GetProjectInfoForName(projectName);
                if(projectInfo!=null && _scanfileUseCase.SelectProject(projectInfo.folderInfo))
                {
                    ProjectName = projectInfo?.Name ?? String.Empty;
                    ProjectFolderName = projectInfo?.folderInfo?.Name ?? String.Empty;
                    _currentProjectInfo = projectInfo;

                    ScanList = new List<ScanModel>();
                    _scanListUnfiltered = new List<ScanModel>();
                }
                else
                {
                    isProjectSupported = false;
                }
            }
            return isProjectSupported;
        }
    }
}
