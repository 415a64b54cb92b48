/*
 * Lazily created, lock-guarded singleton that holds one AnalyticsContext and forwards events to
 * it. Initialize must run before AddEventAsync.
 */
using System.Threading.Tasks;
using LorbeVio.Interface;

namespace LorbeVio
{
    public class AnalyticsLogger
    {

        private static AnalyticsLogger instance = null;
        private static readonly object padlock = new object();
        private AnalyticsContext _context;
        AnalyticsLogger()
        {
        }

        public static AnalyticsLogger Instance
        {
            get
            {
                // The lock makes the check-and-create atomic, so concurrent first calls share one
                // instance.
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new AnalyticsLogger();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Each call builds a new context and replaces the reference to any earlier one.
        /// </summary>
        public void Initialize(IFileCache fileCache, IAnalyticsSyncClient client, IDeviceEventTracker tracker, int autoSyncInterval)
        {
            _context = new AnalyticsContext(fileCache, client, tracker, autoSyncInterval);
        }

        public async Task AddEventAsync(IEvent _event)
        {
            // Throws NullReferenceException if Initialize has not been called, because _context is
            // still null.
            await _context.AddEventAsync(_event);
        }

    }
}
