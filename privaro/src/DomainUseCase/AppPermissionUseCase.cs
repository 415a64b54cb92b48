using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using privaro.Constants;
using privaro.Interfaces;
using Brimeto.Brasatec.Interfaces.Vision;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.DomainUseCase
{
    public class AppPermissionUseCase
    {
        private readonly Repository.IDeviceInfoRepo _deviceInfoRepo = Repository.MobileDeviceInfoRepo.SharedInstance;
        public async Task<bool> GetPermissions()
        {
            //For Android when location service is enabled it will ask for system permissions
            bool isAppPermissionAccepted = await Utility.AppPermissionUtils.CheckAndRequestPermissions(GetAppPermissionsList());
            return isAppPermissionAccepted;
        }

        private List<Permission> GetAppPermissionsList()
        {
            // iOS asks only for location while in use, since storage and phone are not requested
            // there.
            if (Device.RuntimePlatform == Device.iOS)
            {
                return new List<Permission> { Permission.LocationWhenInUse };
            }
            else
            {
                // Phone permission is added only when the device helper says reading phone state
                // is needed.
                if(!DependencyService.Get<IDeviceSettingsHelper>().IsReadPhoneStatePermissionRequired())
                {
                    return new List<Permission> { Permission.Location, Permission.Storage };
                }
                else
                {
                    return new List<Permission> { Permission.Location, Permission.Storage, Permission.Phone };
                }
            }
        }


        /// <summary>
        /// This method checks whether location service is enabled. This API only provides device location setting
        /// to get application location service enabled status check permission <see cref="GetPermissions"/>
        /// </summary>
        /// <returns><see cref="bool"/> status</returns>
        public bool GetLocationServiceEnabledStatus()
        {
            // This reports the device setting only; the app's own location permission is checked
            // separately.
            return _deviceInfoRepo.IsLocationServiceEnabled();
        }



        /// <summary>
        /// This method checks whether access of permission to internet and network is avaialble.
        /// This method checks the app permission for local network access in iOS13 and onwards.
        /// </summary>
        /// <returns>result of LocalNetworkPermission tchecks <see langword="true"/> else <see langword="false"/></returns>
        public async Task<bool> GetLocalNetworkPermission()
        {
            // Returns what the platform helper reports.
            var canAccess = await DependencyService.Get<IDeviceSettingsHelper>().RequestLocalNetworkAccessPermission();
            return canAccess;
        }

        /// <summary>
        /// This method checks whether all app pre-requisites are satisfied
        /// </summary>
        /// <returns><see cref="Constant.AppPrerequisiteStatus"/> enum value</returns>
        public async Task<privaro.Constants.Constant.AppPrerequisiteStatus> GetAppPrerequesiteStatus()
        {
            var status = Constant.AppPrerequisiteStatus.Statisfied;
            // Location services are checked first; when they are off, permissions are never
            // requested, so no prompt shows.
            if (!GetLocationServiceEnabledStatus())
            {
                status = Constant.AppPrerequisiteStatus.LocationServiceDisabledError;
            }
            else
            {
                // The permission request can show system prompts, so this step waits on the user.
                var isAppPermissionAccepted = await GetPermissions();
                if (!isAppPermissionAccepted)
                {
                    status = Constant.AppPrerequisiteStatus.AppPermissionError;
                }
            }
            return status;
        }
    }
}
