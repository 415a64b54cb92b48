using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace privaro.Utility
{
    /// <summary>
    /// Utility class to offer helper methods regarding app permissions.
    /// </summary>
    public static class AppPermissionUtils
    {
        /// <summary>
        /// Method is used to check if specified list of required permissions are granted or not.
        /// If not, it also asks the user to grant force the necessary permissions.
        /// </summary>
        /// <param name="permissionList"> required list of permissions. </param>
        /// <returns> boolean indicating if all the permissions are granted or not.</returns>
        public static async Task<bool> CheckAndRequestPermissions(List<Permission> permissionList)
        {
            // Starts as true, so an empty list or a list that is all granted returns true without
            // any request.
            bool permissionsGranted = true;
            List<Permission> permissionsNeededList = new List<Permission>();

            // A failure while checking is swallowed, and only the permissions collected before it
            // are requested.
            try
            {
                foreach (Permission permission in permissionList)
                {
                    var permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
                    if (permissionStatus != PermissionStatus.Granted)
                    {
                        permissionsNeededList.Add(permission);
                    }
                }
            }
            catch (Exception e)
            { }

            if (permissionsNeededList.Count > 0)
            {
                // One request covers every missing permission, so the user gets a single prompt
                // sequence.
                var permissionStatusMap = await CrossPermissions.Current.RequestPermissionsAsync(permissionsNeededList.ToArray());
                try
                {
                    foreach (Permission permission in permissionsNeededList)
                    {
                        PermissionStatus status = PermissionStatus.Unknown;
                        // A permission missing from the result map counts as Unknown and so as not
                        // granted.
                        if (permissionStatusMap.ContainsKey(permission))
                            status = permissionStatusMap[permission];

                        if (status == PermissionStatus.Granted)
                        {
                            permissionsGranted = true;
                        }
                        else
                        {
                            permissionsGranted = false;
                            // Stops at the first permission that is not granted, so the result is
                            // true only if all were granted.
                            break;
                        }
                    }
                }
                catch (Exception e)
                { }
            }
            return permissionsGranted;
        }
    }
}
