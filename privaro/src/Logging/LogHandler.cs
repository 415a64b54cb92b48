/*
 * Writes timestamped lines to an application log file under an external storage folder and keeps
 * that file from growing without bound. One shared instance is reached through Instance, and
 * InitializeLogHandler must run first: it creates the folder and file, seeds the size tally, hooks
 * unhandled exceptions and writes the version and device lines. Each WriteMessageToLogFile call
 * trims the file once the tally passes the threshold, then appends. A second group of methods
 * handles a child folder of TPSDK log files: it creates the folder, deletes all but the newest
 * files, and shrinks each file before returning its path.
 */
using System;
using System.IO;
using System.Linq;
using privaro.Utility;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Essentials;
using privaro.Interfaces;

namespace privaro.Logging
{
    /// <summary>
    /// This class written methods which helps in logging application flow information.
    /// </summary>
    public class LogHandler
    {
        #region private properties

        /// <summary>
        /// Trim threshold of 1024 * 1024 * 3 = 3,145,728, which is also the per-file cap passed
        /// when TPSDK logs are shrunk.
        /// </summary>
        private const long LOG_FILE_SIZE = 1024 * 1024 * 3;
        /// <summary>
        /// Counted once per written line for the line ending that WriteLine adds.
        /// </summary>
        private const long LINE_END_SIZE = 1;
        /// <summary>
        /// Target size passed when the application log is trimmed, equal to 2 * 1024 * 1024.
        /// </summary>
        private const long TWO_MB = 2097152;
        /// <summary>
        /// Running estimate of the log length. It is set from the file in ComputeLogSize and raised
        /// by each written line, so the size check needs no disk access.
        /// </summary>
        private long _logFileCurrentSize;
        private bool _isInitialized;

        /// <summary>
        /// Empty when the platform is unknown; Path.Combine then yields bare file names, so the
        /// paths below resolve against the working directory.
        /// </summary>
        private static string _logDirectoryPath = DeviceInfo.Platform == DevicePlatform.Unknown ? string.Empty : Path.Combine(DependencyService.Get<IFileHelper>().GetExternalDirectoryPath(), "PerspectiveLogs");
        private static string _logFilePathString = Path.Combine(_logDirectoryPath, "application.log");
        private static string _tempLogFilePathString = Path.Combine(_logDirectoryPath, "TempApplication.log");
        private static string _tpsdkLogDiretoryPathString = Path.Combine(_logDirectoryPath, "PerspectiveTPSDKLogs");
        private static string _tempTpsdkLogFilePathString = Path.Combine(_tpsdkLogDiretoryPathString, "TempTPSDKLogFile.log");
        private static volatile LogHandler _instance;
        private static object _syncRoot = new object();

        private string _deviceInfo
        {
            get
            {
                return $"{"Device Details :-"} {"Platform:"} {DeviceInfo.Platform} | {"OS Version:"} {DeviceInfo.VersionString} | {"Device Model:"} {DeviceInfo.Model} | {"Idiom:"} {DeviceInfo.Idiom}";
            }
        }

        private string _appVersionInfo
        {
            get
            {
                return "App Version :- " + AppInfo.VersionString;
            }
        }
        #endregion

        /// <summary>
        /// Private, so Instance is the only way to obtain a handler.
        /// </summary>
        private LogHandler() { }


        public string LogFilePath => _logFilePathString;

        public string TempLogFilePath => _tempLogFilePathString;

        public static LogHandler Instance
        {
            get
            {
                // Double-checked locking: the outer check skips the lock once the instance exists,
                // and the inner check stops two threads that both passed the outer check from each
                // creating one.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new LogHandler();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Compares the estimate, not the real file length, and is true only once the tally goes
        /// past 3,145,728.
        /// </summary>
        private bool IsLogFileSizeExceeded
        {
            get { return _logFileCurrentSize > LOG_FILE_SIZE; }
        }
        #region private methods
        private void ComputeLogSize()
        {
            try
            {
                // FileInfo.Length throws when the file is absent, and the empty catch then keeps
                // the earlier tally.
                _logFileCurrentSize = new FileInfo(LogFilePath)?.Length ?? 0;
            }
            catch (Exception)
            {
                //Not worried if any issue with computing file size
            }
        }

        private void RegisterForApplicationFailures()
        {
            // From here on, every unhandled exception in the app domain is written to this log.
            AppDomain.CurrentDomain.UnhandledException += WriteCrashExceptionToLogFile;
        }

        private void TrimLogFile()
        {
            try
            {
                // Trimming runs only if the file exists and the tally is still over the threshold.
                if (File.Exists(LogFilePath) && IsLogFileSizeExceeded)
                {
                    // Shrinks the log toward the 2 MiB target, with the temp file path given as
                    // scratch space.
                    FileUtils.ReduceFileSizeIfNeeded(LogFilePath, TempLogFilePath, TWO_MB);
                    // Re-reads the real length so later size checks start from the trimmed file.
                    ComputeLogSize();
                }
            }
            catch (Exception)
            {
                //Not worried if any issue with trimming the log.
            }
        }
        #endregion
        #region public methods
        /// <summary>
        /// This method written to initialize log file with Device information.
        /// It also monitors app crash, adds app version info and initializing log size.
        /// </summary>
        public void InitializeLogHandler()
        {
            //Usage: This method need to be called at the app launch in both main page and plugin execution.
            try
            {
                // The flag is set only after every step succeeds, so a call that throws partway is
                // attempted again on the next call.
                if (!_isInitialized)
                {
                    if (!Directory.Exists(_logDirectoryPath))
                    {
                        Directory.CreateDirectory(_logDirectoryPath);
                    }
                    //Making sure file exists.
                    if (!File.Exists(LogFilePath))
                    {
                        // Dispose closes the handle that File.Create opens, so the StreamWriter in
                        // WriteMessageToLogFile can open the file for appending.
                        File.Create(LogFilePath).Dispose();
                    }
                    // The tally must be seeded before the first write below, or the trim check
                    // would count from zero.
                    ComputeLogSize();
                    RegisterForApplicationFailures();
                    WriteMessageToLogFile(_appVersionInfo);
                    WriteMessageToLogFile(_deviceInfo);
                    _isInitialized = true;
                }
            }
            catch (Exception)
            {
                //No need to worry if any failures occurs within log handling.
            }
        }

        /// <summary>
        /// This method written to log trace/info message in Application log file.
        /// </summary>
        /// <param name="message">Message which need to be logged.</param>
        public void WriteMessageToLogFile(string message)
        {
            try
            {
                // Trimming happens before the append, so the new line lands in the reduced file.
                if (IsLogFileSizeExceeded)
                {
                    TrimLogFile();
                }
                using (var streamWriter = new StreamWriter(LogFilePath, true))
                {
                    // Each line is prefixed with the current UTC time.
                    var logString = $"{DateTime.UtcNow} - {message}";
                    streamWriter.WriteLine(logString);
                    streamWriter.Close();
                    // Adds the character count plus one; for example, a 40-character line raises
                    // the tally by 41.
                    _logFileCurrentSize += logString.Length + LINE_END_SIZE;
                }
            }
            catch (Exception)
            {
                //No need to worry if any failures occurs within log handling.
            }
        }

        /// <summary>
        /// Null exception objects are skipped; otherwise the exception's ToString, including its
        /// stack trace, is logged.
        /// </summary>
        private void WriteCrashExceptionToLogFile(object sender, UnhandledExceptionEventArgs e)
        {
            if (e.ExceptionObject != null)
            {
                WriteMessageToLogFile(e.ExceptionObject.ToString());
            }
        }

        #region TPSDK Log methods

        public string GetTPSDKLogDirectoryPath()
        {
            // Stays empty if creating either folder throws; the error is written to the
            // application log instead.
            string tpsdkLogDiretoryPath = string.Empty;
            try
            {
                if (!Directory.Exists(_logDirectoryPath))
                {
                    Directory.CreateDirectory(_logDirectoryPath);
                }

                if (!Directory.Exists(_tpsdkLogDiretoryPathString))
                {
                    Directory.CreateDirectory(_tpsdkLogDiretoryPathString);
                }
                tpsdkLogDiretoryPath = _tpsdkLogDiretoryPathString;
            }
            catch (Exception exception)
            {
                WriteMessageToLogFile("GetTPSDKLogDirectoryPath exception: " + exception);
            }
            return tpsdkLogDiretoryPath;
        }

        /// <summary>
        /// Keeps only the most recently written files in the TPSDK folder; if the folder is missing
        /// or empty, nothing happens.
        /// </summary>
        public void DeleteOlderTPSDKLogs()
        {
            try
            {
                if (Directory.Exists(_tpsdkLogDiretoryPathString))
                {
                    var logFiles = Directory.GetFiles(_tpsdkLogDiretoryPathString);
                    if (logFiles != null && logFiles.Length > 0)
                    {
                        var fileInfoList = new List<string>(logFiles).Select(x => new FileInfo(x)).ToList();
                        var lastTouchedFile = fileInfoList.OrderByDescending(fileInfo => fileInfo.LastWriteTimeUtc).FirstOrDefault();

                        foreach (var fileInfo in fileInfoList)
                        {
                            // Every file sharing the newest write time is kept. For example, with
                            // files written at 10:00, 10:05 and 10:05, only the 10:00 file is
                            // deleted.
                            if (fileInfo.LastWriteTimeUtc != lastTouchedFile?.LastWriteTimeUtc)
                            {
                                File.Delete(fileInfo.FullName);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                WriteMessageToLogFile("DeleteOlderTPSDKLogs exception: " + exception);
            }
        }

        /// <summary>
        /// Returns every file path in the TPSDK folder after capping each file at 3,145,728, with
        /// one shared temp file used as scratch for all of them.
        /// </summary>
        public List<string> GetProcessedTPSDKLogFilePaths()
        {
            List<string> processedFilelist = new List<string>();
            try
            {
                if (Directory.Exists(_tpsdkLogDiretoryPathString))
                {

                    var logFiles = Directory.GetFiles(_tpsdkLogDiretoryPathString);
                    if (logFiles != null && logFiles.Length > 0)
                    {
                        foreach (var item in logFiles)
                        {
                            // The path is added before its file is shrunk, so if shrinking throws,
                            // the list keeps that path, the loop stops, and the partial list is
                            // returned.
                            processedFilelist.Add(item);
                            FileUtils.ReduceFileSizeIfNeeded(item, _tempTpsdkLogFilePathString, LOG_FILE_SIZE);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                WriteMessageToLogFile("GetProcessedTPSDKLogFilePaths exception:" + exception);
            }
            return processedFilelist;
        }


        #endregion

        #endregion
    }
}
