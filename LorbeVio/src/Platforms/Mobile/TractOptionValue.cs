/*
 * Lists what tracking can include: IP address, network status and orientation.
 */
namespace LorbeVio.Platforms.Mobile
{
    public enum TractOptionValue
    {
        ShouldTrackIp,  // Default
        ShouldTrackNetworkStatus,
        ShouldTrackOrientation
    }
}
