using privaro.DomainUseCase;
using privaro.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using privaro.Models;
using privaro.Resource;

namespace privaro.ViewModels
{
    /// <summary>
    /// CreateNewProjectViewModel having properties and methods to create new project
    /// </summary>
    public class CreateNewProjectViewModel : BasePageViewModel
    {
        private string _projectName;
        private readonly ManageProjectUseCase _manageProjectUseCase = new ManageProjectUseCase();

        private List<string> _availableProjects;

        /// <summary>
        /// For ProjectName property
        /// </summary>
        public string ProjectName
        {
            get => _projectName;
            set
            {
                _projectName = value;
                OnPropertyChanged(nameof(ProjectName));
            }
        }

        /// <summary>
        /// On project create error event handler
        /// </summary>
        public event EventHandler<string> OnProjectCreateError;

        /// <summary>
        /// On project create complete event handler
        /// </summary>
        public event EventHandler<ProjectInformation> OnProjectCreateComplete;

        /// <summary>
        /// Flag to check if project name is entered
        /// </summary>
        public bool IsPojectNameEntered => ProjectName?.Trim()?.Length > 0 ;

        #region CONSTRUCTORS
        /// <summary>
        /// Constructor
        /// </summary>
        public CreateNewProjectViewModel(EventHandler<string> OnProjectCreateErrorHandler, EventHandler<ProjectInformation> OnProjectCreateCompleteHandler, List<string> availableProjects)
        {
            OnProjectCreateError = OnProjectCreateErrorHandler;
            OnProjectCreateComplete = OnProjectCreateCompleteHandler;
            // Count suffixes are stripped so the new name is compared against the base project
            // names; a null list stays null.
            _availableProjects = availableProjects != null ? availableProjects.Select((project) => AppUtils.RemoveProjectCountSuffix(project)).ToList() : null;            
        }

        /// <summary>
        /// Create new project
        /// </summary>
        public void CreateProject()
        {
            // The entered name may be adjusted against existing names, so the formatted name, not
            // ProjectName, is what gets created and looked up.
            string formattedProjectName = _manageProjectUseCase.GetFormattedNewProjectName(ProjectName, _availableProjects);
            bool isProjectSaved = _manageProjectUseCase.CreateNewProject(formattedProjectName);
            if (isProjectSaved)
            {
                OnProjectCreateComplete?.Invoke(this, _manageProjectUseCase.GetNewProjectInfo(formattedProjectName));

                // Analytics records the name as typed, which can differ from the formatted name
                // actually saved.
                TrackAnalyticsProjectCreate(ProjectName);
            }
            else
            {
                OnProjectCreateError?.Invoke(this, AppResources.ProjectCreateError);
            }
        }

        /// <summary>
        /// Track analytics event for Created Project
        /// </summary>
        /// <param name="projectName"></param>
        private void TrackAnalyticsProjectCreate(string projectName)
        {
            LorbeVio.Event projectEvent = Models.TELVITROProjectEvent.CreateEvent("SCAN_PROJECT_CREATED", projectName);
            DomainUseCase.LorbeVioUseCase.SendAnalyticsEvent(projectEvent);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~CreateNewProjectViewModel()
        {
            // Clears the handlers so a finalised instance holds no references to page callbacks.
            OnProjectCreateComplete = null;
            OnProjectCreateError = null;
        }
        #endregion
    }
}
