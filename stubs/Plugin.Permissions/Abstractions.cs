// Stand-in for Plugin.Permissions.Abstractions: the permissions the app asks for and their states.
namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Location,
        LocationWhenInUse,
        Phone,
        Storage
    }

    public enum PermissionStatus
    {
        Unknown,
        Granted
    }
}
