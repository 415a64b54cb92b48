/*
 * Declares connecting by IP address and optional port, with or without a status callback, and
 * disconnecting.
 */
using privaro.Interfaces;

namespace privaro.Repository
{
    public interface IConnectionRepo
    {
        void Connect(string ipAddress, string port=null);
        void Connect(string ipAddress, string port, ConnectionStatusCallback connectonStatus);
        void Disconnect();
    }
}
