/*
 * Stores the upload settings where ListenableUploadWorker reads them, then enqueues that worker as
 * unique periodic work. The singleton keeps no state of its own, and StartWorkerThread must run
 * with all four values non-null before the worker can find its settings.
 */
using System;
using System.Diagnostics;
using AndroidX.Work;
using Java.Util.Concurrent;
using Xamarin.Essentials;
namespace LorbeVio.Platforms.Android
{
    public class TELVITROUploadSchedular
    {
        public static string WORK_TAG = "TELVITRO_UPLOAD_FILE_TAG";
        private static readonly object padlock = new object();
        private static TELVITROUploadSchedular instance = null;

        private TELVITROUploadSchedular()
        {

        }

        public static TELVITROUploadSchedular Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new TELVITROUploadSchedular();
                    }
                    return instance;
                }
            }
        }

        public void StartWorkerThread(string apiKey, string appName, string serviceUrl, string deviceId)
        {
            if (apiKey != null && appName != null && serviceUrl != null && deviceId != null)
            {
                Logger.Instance.Log("Before enqueing work", TraceEventType.Information);
                SecureStorage.SetAsync(ListenableUploadWorker.serviceUrlKey,serviceUrl);
                SecureStorage.SetAsync(ListenableUploadWorker.apiKey, apiKey);
                SecureStorage.SetAsync(ListenableUploadWorker.appNameKey, appName);
                SecureStorage.SetAsync(ListenableUploadWorker.deviceIdKey, deviceId);

                // The job repeats every 15 minutes and runs only while a network connection is
                // available; a Retry result is retried with linear backoff starting at 60 seconds.
                var periodicUploadWorker = new PeriodicWorkRequest.Builder(typeof(ListenableUploadWorker), 15, TimeUnit.Minutes)
                    .AddTag(ListenableUploadWorker.TAG)
                    .SetConstraints(new Constraints.Builder().SetRequiredNetworkType(NetworkType.Connected).Build())
                    .SetBackoffCriteria(BackoffPolicy.Linear, 60, TimeUnit.Seconds)
                    .Build();

                // With TAG as the unique name and Replace, calling this again swaps out the
                // existing schedule rather than adding a second periodic job.
                WorkManager.GetInstance(Platform.AppContext)
                    .EnqueueUniquePeriodicWork(ListenableUploadWorker.TAG, ExistingPeriodicWorkPolicy.Replace, periodicUploadWorker);
                Logger.Instance.Log("After enqueing work", TraceEventType.Information);
            }
            else
            {
                Logger.Instance.Log("StartWorkerThread Parameters are null", TraceEventType.Critical);
            }
        }
    }
}
