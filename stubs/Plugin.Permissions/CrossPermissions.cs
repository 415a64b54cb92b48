// Stand-in for Plugin.Permissions CrossPermissions: the app's permissions on the stand-in phone, held here; each is Unknown until requested, and a request is answered as a user tapping Allow.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
    }

    public class PermissionsImplementation
    {
        readonly Dictionary<Permission, PermissionStatus> statuses = new Dictionary<Permission, PermissionStatus>();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            lock (statuses)
            {
                return Task.FromResult(statuses.TryGetValue(permission, out var status) ? status : PermissionStatus.Unknown);
            }
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            lock (statuses)
            {
                foreach (var permission in permissions)
                    results[permission] = statuses[permission] = PermissionStatus.Granted;
            }
            return Task.FromResult(results);
        }

        // The stand-in phone has no settings screen to open.
        public bool OpenAppSettings() => false;
    }
}
