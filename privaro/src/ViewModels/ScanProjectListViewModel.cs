/*
 * Keeps the full list of scanner projects and a search-filtered copy that the page binds to, and
 * handles loading, selecting and deleting projects. RegisterForProjectEventsAndLoadData subscribes
 * to the repository's fetch-error, project-data and delete messages and then calls GetScanData.
 * Incoming scan files go to the base class's OnReceiveScanDataResult, and OnScanDataReceived
 * rebuilds both lists. Deletion runs in a fixed order: OpenProjectDeleteContainer marks one
 * project, DeleteProject asks the use case to delete its folder, and the "ScanDataDelete" reply
 * removes it from both lists and closes the option. UnregisterForProjectEvents removes the same
 * three subscriptions.
 */
using System;
using privaro.Constants;
using privaro.Core;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Repository;
using Xamarin.Forms;
using Brimeto.Brasatec.Interfaces.Files;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using privaro.Resource;
using privaro.EventArguments;

namespace privaro.ViewModels
{
    public class ScanProjectListViewModel : ScanDataViewModel
    {
        /// <summary>
        /// Full, unfiltered project list. It is the source for every search, for
        /// AvailableProjectNameList and for HasScanData. OnScanDataReceived replaces it wholesale
        /// from a background task.
        /// </summary>
        private List<ProjectInformation> _mProjectList;
        /// <summary>
        /// Filtered view of _mProjectList for the current search string; this is what the page
        /// shows.
        /// </summary>
        private List<ProjectInformation> _projectList;

        /// <summary>
        /// Callers assign a new list instead of changing this one in place, so the change
        /// notification fires and the binding refreshes.
        /// </summary>
        public List<ProjectInformation> ProjectInformationList 
        { 
            get 
            {
                return _projectList;
            }
            set 
            { 
                _projectList = value;
                OnPropertyChanged("ProjectInformationList");
            } 
        }

        /// <summary>
        /// The single project whose delete option is open. OpenProjectDeleteContainer closes any
        /// previous one first, so at most one project has IsDeletionOptionEnabled set by this
        /// class.
        /// </summary>
        private ProjectInformation _currentProjectInformationSelected;

        /// <summary>
        /// The fetching message is written first and stays until _scanListLoaded is true. After
        /// that, search mode shows "no results" and any other mode shows the empty-projects detail
        /// view.
        /// </summary>
        public override void UpdateNoDataUI()
        {
            NoDataViewBindViewModel.UpdateMessageView(AppResources.ProjectListFetchingMsg);
            if (_scanListLoaded)
            {
                if (_listViewMode == Constant.ResultViewMode.SearchResult)
                {
                    NoDataViewBindViewModel.UpdateMessageView(AppResources.NoSearchResults);
                }
                else
                {
                    NoDataViewBindViewModel.UpdateDetailView("ic_no_projects.png", AppResources.NoProjectsTitle, AppResources.NoProjectsSubTitle, AppResources.NoProjectsMessage);
                }
            }
        }

        public event EventHandler<ProjectInformation> OnActiveProjectReceived;

        /// <summary>
        /// Names come from the full list, not the filtered one, so a search does not hide names. A
        /// null list yields an empty list.
        /// </summary>
        public List<string> AvailableProjectNameList => _mProjectList?.Select(project => project.Name).ToList() ?? new List<string>();

        public ScanProjectListViewModel():base()
        {
            _mProjectList = new List<ProjectInformation>();
            _projectList = new List<ProjectInformation>();
            // GetScanData passes this type to FetchScanData, so the fetch asks for projects.
            _scanDataType = Constant.ScanDataType.ScanProject;
        }

        /// <summary>
        /// The list is cleared at once, but processing runs on the thread pool, and the result
        /// replaces the field. The filtered list is rebuilt on the main thread because it drives
        /// the bound property.
        /// </summary>
        protected override void OnScanDataReceived(List<IFileInfo> scanfiles)
        {
            _mProjectList?.Clear();
            Task.Run(() => {
                _mProjectList = _scanfileUseCase?.GetProcessedProjectData(scanfiles, IsScannerIdle);

                Device.BeginInvokeOnMainThread(() => {
                    ProjectInformationList = GetSearchResultOnScanData(_searchString, _mProjectList.Cast<BaseScanInfo>().ToList())?.Cast<ProjectInformation>().ToList();

                    // Only the first load of a session reports the active project; the flag is
                    // cleared before the event fires.
                    if (IsInitialSession)
                    {
                        IsInitialSession = false;
                        OnActiveProjectReceived?.Invoke(this, _scanfileUseCase.GetActiveProjectInfo(ProjectInformationList));
                    }
                });
            
            });
        }

        /// <summary>
        /// The fetch is requested only when moving to the project folder succeeds. A null use case
        /// counts as failure, so nothing is fetched.
        /// </summary>
        public override void GetScanData()
        {
            if (_scanfileUseCase?.MoveToProjectFolder()??false)
            {
                _scanfileUseCase?.FetchScanData(_scanDataType);
            }
        }

        /// <summary>
        /// Returns false when there is no use case. project must be non-null because its folderInfo
        /// is read.
        /// </summary>
        public bool SelectProject(ProjectInformation project)
        {
            return _scanfileUseCase?.SelectProject(project.folderInfo) ?? false;
        }

        /// <summary>
        /// The new project is inserted at index 0, so it appears first. The current search is then
        /// reapplied, so the project shows only if it matches _searchString.
        /// </summary>
        public void AddNewProjectToList(ProjectInformation newProjectInformation)
        {
            if(newProjectInformation != null && _mProjectList != null)
            {
                _mProjectList.Insert(0,newProjectInformation);
                ProjectInformationList = GetSearchResultOnScanData(_searchString, _mProjectList.Cast<BaseScanInfo>().ToList())?.Cast<ProjectInformation>().ToList();

            }
        }

        /// <summary>
        /// Filters the full list with the given keyword rather than the stored _searchString.
        /// </summary>
        public override void ShowSearchResult(string searchKeyword)
        {
            ProjectInformationList = GetSearchResultOnScanData(searchKeyword, _mProjectList.Cast<BaseScanInfo>().ToList())?.Cast<ProjectInformation>().ToList();
        }

        /// <summary>
        /// Passing null only closes the currently open delete option.
        /// </summary>
        internal void OpenProjectDeleteContainer(ProjectInformation currentProjectInformation)
        {
            DismissDeleteFrameContainer();

            _currentProjectInformationSelected = currentProjectInformation;
            if (_currentProjectInformationSelected != null)
            {
                _currentProjectInformationSelected.IsDeletionOptionEnabled = true;
            }
        }

        internal void DismissDeleteFrameContainer()
        {
            if (_currentProjectInformationSelected != null)
            {
                _currentProjectInformationSelected.IsDeletionOptionEnabled = false;
                _currentProjectInformationSelected = null;
            }
        }

        /// <summary>
        /// Only requests the deletion. The lists change when the "ScanDataDelete" message reports
        /// the outcome.
        /// </summary>
        public void DeleteProject()
        {
            if (_currentProjectInformationSelected != null)
            {
               _manageScanFileUseCase.DeleteScanData(_currentProjectInformationSelected.folderInfo);
            }
        }

        /// <summary>
        /// The filtered list is copied and reassigned so the setter raises a notification. The
        /// project is also removed from the full list so a later search does not bring it back.
        /// Nothing happens if the project is not in the filtered list.
        /// </summary>
        internal void RemoveFromProjectList()
        {
            if (_currentProjectInformationSelected != null && ProjectInformationList != null && ProjectInformationList.Contains(_currentProjectInformationSelected))
            {
                List<ProjectInformation> finalList = new List<ProjectInformation>(ProjectInformationList);
                finalList.Remove(_currentProjectInformationSelected);
                ProjectInformationList = finalList;
                _mProjectList.Remove(_currentProjectInformationSelected);
                UpdateDataUnavailableStatus();
            }
        }

        /// <summary>
        /// The data message is subscribed before GetScanData runs, so a result posted during the
        /// fetch has a handler.
        /// </summary>
        public void RegisterForProjectEventsAndLoadData()
        {
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanProjectListFetchError", (repo, eventStatus) =>
            {
                OnDataFetchFailed(eventStatus.message, eventStatus.description);
            });
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, List<IFileInfo>>(this, "Scan Project List Data", (repo, scanfiles) =>
            {
                Device.BeginInvokeOnMainThread(() => {
                    OnReceiveScanDataResult(scanfiles);
                });
            });

            GetScanData();

            // A scanner error saved before the page loaded is reported once, then cleared.
            if (InitialScannerError != null)
            {
                ReportError(InitialScannerError.Title, InitialScannerError.Message);
                InitialScannerError = null;
            }

            // DismissDeleteFrameContainer runs last because RemoveFromProjectList and the
            // analytics call both read _currentProjectInformationSelected. Clearing it earlier
            // would skip the removal and send an empty name.
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete", (repo, deletionActionStatus) =>
            {
                Device.BeginInvokeOnMainThread(async () => {
                    if (deletionActionStatus.status)
                    {
                        RemoveFromProjectList();
                        await TrackAnalyticsDeleteScanProject(_currentProjectInformationSelected?.Name??string.Empty);
                    }
                    else
                    {
                        ReportError(AppResources.Error, AppResources.ErrorWhileDeletingProject);
                        LorbeVioUseCase.SendAnalyticsEvent(TELVITROErrorEvent.CreateEvent("REPORT_ERROR", AppResources.Error, AppResources.ErrorWhileDeletingProject));
                    }
                    DismissDeleteFrameContainer();
                });
            });
        }

        /// <summary>
        /// Uses the same message keys and type arguments as the registration; otherwise a
        /// subscription would stay active.
        /// </summary>
        public void UnregisterForProjectEvents()
        {
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanProjectListFetchError");
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, List<IFileInfo>>(this, "Scan Project List Data");
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete");

            DataUpdateFinished();
        }

        /// <summary>
        /// Reuses the delete path for a project deleted elsewhere. The project stays as the current
        /// selection afterwards.
        /// </summary>
        public void RemoveDeletedProjectFromList(ProjectInformation projectInformation)
        {
            if(projectInformation != null)
            {
                _currentProjectInformationSelected = projectInformation;
                RemoveFromProjectList();
            }
        }

        /// <summary>
        /// Returns (false, null) for an empty name, an unknown name or a failed selection. For
        /// example, "Site A" with a matching project that the use case selects returns (true, that
        /// project).
        /// </summary>
        public (bool, ProjectInformation) SetScanCompletedProjectAsSelected(string projectName)
        {
            (bool, ProjectInformation) result = (false, null);
            if (!string.IsNullOrEmpty(projectName))
            {
                ProjectInformation project = GetProjectInfoForName(projectName);
                if (project != null)
                {
                    if (SelectProject(project))
                    {
                        result.Item1 = true;
                        result.Item2 = project;
                    }
                }
            }
            return result;
        }

        protected override bool HasScanData()
        {
            // A null list gives a null Count, and the comparison is then false.
            return _mProjectList?.Count > 0;
        }

        protected override void OnScannerStateChanged(bool isScannerIdle)
        {
            base.OnScannerStateChanged(isScannerIdle);
            // Passes the full list, not the filtered one, so every project gets the new idle
            // state.
            ModifyDataUpdateAllowedStatus(_mProjectList?.Cast<BaseScanInfo>().ToList(), isScannerIdle);
        }
    }
}
