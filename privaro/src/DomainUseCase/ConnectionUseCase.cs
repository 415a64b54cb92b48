/*
 * Forwards connect and disconnect requests to a connection repository that it creates itself as a
 * TPSDKConnectionRepo, so callers never pick the implementation.
 */
using privaro.Interfaces;
using privaro.Repository;
namespace privaro.DomainUseCase
{
    /// <summary>
    /// This class wraps the method used from <see cref="IConnectionRepo"/>
    /// </summary>
    public class ConnectionUseCase
    {
        private readonly IConnectionRepo _connectionRepository;
        public ConnectionUseCase()
        {
            // The repository is fixed here and nothing else assigns it.
            _connectionRepository = new TPSDKConnectionRepo();
        }
        public void Connect(string ip, string port)
        {
            _connectionRepository?.Connect(ip, port);
        }
        /// <summary>
        /// Same as the two-argument Connect, but also hands the status callback through to the
        /// repository.
        /// </summary>
        public void Connect(string ip, string port, ConnectionStatusCallback connectonStatus)
        {
            _connectionRepository?.Connect(ip, port, connectonStatus);
        }
        /// <summary>
        /// Virtual, so a subclass can replace the disconnect step.
        /// </summary>
        public virtual void Disconnect()
        {
            _connectionRepository?.Disconnect();
        }

    }
}
