/*
 * Runs as an AndroidX WorkManager job that uploads a cached analytics log file and reports
 * success, failure or retry back to WorkManager. StartWork passes this object to
 * CallbackToFutureAdapter, which calls AttachCompleter; that method starts the upload on a pool
 * task and returns at once, and the task later completes the future. The connection settings are
 * read from SecureStorage under the static keys, which TELVITROUploadSchedular writes with the
 * same names. The log file is moved to a new hashed path by a callback given to SyncLogFileAsync;
 * the moved copy is deleted on success or appended back through EventsController on failure.
 */
using System;
using System.IO;
using Android.Content;
using Android.OS;
using Xamarin.Essentials;
using Android.Util;
using AndroidX.Concurrent.Futures;
using AndroidX.Work;
using Google.Common.Util.Concurrent;
using System.Threading.Tasks;
using LorbeVio.Http;
using System.Diagnostics;

namespace LorbeVio.Platforms.Android
{
    public class ListenableUploadWorker : ListenableWorker, CallbackToFutureAdapter.IResolver
    {

        /// <summary>
        /// Serves as the log tag, the WorkManager tag and, in the scheduler, the unique work name;
        /// AttachCompleter also returns it as the future's label.
        /// </summary>
        public const string TAG = "SimpleListenableWorker";
        public static string appNameKey = "appName";
        public static string serviceUrlKey = "serviceUrl";
        public static string apiKey = "apiKey";
        public static string deviceIdKey = "deviceId";
        public ListenableUploadWorker(Context context, WorkerParameters workerParams) : base(context, workerParams)
        {

        }

        public override IListenableFuture StartWork()
        {
            Log.Debug(TAG, "Started.");
            return CallbackToFutureAdapter.GetFuture((CallbackToFutureAdapter.IResolver)this);
        }

        /// <summary>
        /// Called by CallbackToFutureAdapter.GetFuture with the completer for the future StartWork
        /// returns. The work goes to Task.Run so this returns immediately, and the task ends each
        /// path by calling p0.Set with Success, Failure or Retry.
        /// </summary>
        public Java.Lang.Object AttachCompleter(CallbackToFutureAdapter.Completer p0)
        {
            Log.Debug(TAG, "Executing.");

            Task.Run(async () =>
            {

                // These values are written by TELVITROUploadSchedular.StartWorkerThread, so the
                // worker depends on that having run first.
                var appName = await SecureStorage.GetAsync(appNameKey);
                var serviceUrl = await SecureStorage.GetAsync(serviceUrlKey);
                // The local apiKey hides the static key field, so the key is read through the
                // class name.
                var apiKey = await SecureStorage.GetAsync(ListenableUploadWorker.apiKey);
                var deviceId = await SecureStorage.GetAsync(deviceIdKey);

                Uri uri = null;

                Logger.Instance.Log($"serviceUrl is {serviceUrl}", TraceEventType.Information);

                try
                {
                    // The parsed Uri only validates the URL; AnalyticsSyncClient receives the raw
                    // serviceUrl string.
                    uri = new Uri(UriUtils.CanonicalizeUri(serviceUrl));
                }
                catch (Exception ex)
                {
                    Logger.Instance.Log($"Exception {ex.Message}", TraceEventType.Information);
                    p0.Set(Result.InvokeFailure());
                }

                // A parse exception leaves uri null, so the run ends with Failure rather than
                // Retry.
                if (uri == null)
                {
                    Logger.Instance.Log($"The URI is null", TraceEventType.Information);
                    p0.Set(Result.InvokeFailure());
                    return;
                }

                Logger.Instance.Log("The URI is not null", TraceEventType.Information);
                var filecache = new FileCache();
                var httpClient = new TELVITROHttpClient(appName);
                var client = new AnalyticsSyncClient(serviceUrl, apiKey, appName, httpClient);

                //We have logs
                if (System.IO.File.Exists(filecache.FilePath()))
                {
                    try
                    {
                        var isMoved = false;
                        var path = filecache.getHasedFilePath(Guid.NewGuid().ToString());
                        // isMoved is captured so the code after the sync can tell whether the move
                        // happened; a move error is logged and returned as false rather than
                        // thrown.
                        Func<bool> fileMoveMethod=()=> {
                            try
                            {
                                filecache.MoveFile(path);
                                isMoved = true;
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Log($"Error while moving the log file {ex.Message}", TraceEventType.Information);
                                return false;
                            }
                            return true;
                        };
                        Logger.Instance.Log("Before uploading TELVITRO File", TraceEventType.Information);
                        var eventScontroller = new EventsController(filecache);
                        // True means the moved copy was uploaded, so it is deleted and the run
                        // reports Success.
                        if (await client.AnalyticsServices.SyncLogFileAsync(path, fileMoveMethod, appName))
                        {
                            filecache.Delete(path);

                            p0.Set(Result.InvokeSuccess());
                            return;
                        }

                        //Not success but the log file is moved
                        if (isMoved)
                        {
                            Logger.Instance.Log("File Sync Failed", TraceEventType.Error);
                            try
                            {
                                string logEntry;
                                using (var addLogFile = new FileStream(path, FileMode.Open, FileAccess.Read,
                                FileShare.Read, 0x10000, FileOptions.SequentialScan))
                                using (var addLogReader = new StreamReader(addLogFile))
                                {
                                    logEntry = addLogReader.ReadToEnd();
                                }
                                await eventScontroller.AppentEventStringAsync(logEntry);
                                filecache.Delete(path);
                            }
                            catch (Exception ex)
                            {
                                Logger.Instance.Log($"Analytics data lost when synching {ex.Message}", TraceEventType.Critical);
                            }
                        }

                        // A failed sync always asks for Retry, so WorkManager reruns the job under
                        // the scheduler's linear backoff.
                        p0.Set(Result.InvokeRetry());
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Log($"Excep {ex.Message}", TraceEventType.Information);
                        p0.Set(Result.InvokeRetry());
                    }
                }
                else
                {
                    p0.Set(Result.InvokeSuccess());
                }

            });
            return TAG;
        }
    }
}
