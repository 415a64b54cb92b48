/*
 * Declares starting a connected session from SSID and password with a reconnection handler, and
 * ending it.
 */
using privaro.Interfaces;

namespace privaro.Repository
{
    public interface ISessionRepo
    {
        void StartConnectedSession(string ssid, string pass, IReconnectionMessageHandler reconnectionMessageHandler);
        void EndConnectedSession();
    }
}
