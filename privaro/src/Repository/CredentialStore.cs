/*
 * Holds one authentication result for the whole process, in an instance created lazily under a
 * lock on first access to SharedInstance.
 */
using privaro.Models;

namespace privaro.Repository
{
    public class CredentialStore
    {
        private static CredentialStore _sharedInstance = null;
        private static object _sharedInstanceLock = new object();

        /// <summary>
        /// Null until some caller assigns it; nothing in this class reads or sets it.
        /// </summary>
        public TIDAuthenticationResult TIDAuthenticationResult;

        private CredentialStore()
        {
        }

        public static CredentialStore SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new CredentialStore();
                        }
                    }
                }
                return _sharedInstance;
            }
        }
    }
}
