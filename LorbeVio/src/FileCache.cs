/*
 * Manages one log file, TELVITROLogs.txt, in a folder under the user's local application data.
 * IsLogFileValid creates the folder and the file when either is missing. AppendFileContents opens
 * the file in append mode anew for every write. GetSyncFilePathForUpload renames the current log
 * to an MD5-based name built from the device id and the file's creation time, after which the next
 * IsLogFileValid call creates a fresh log. getHasedFilePath computes that same name without moving
 * anything, and MoveFile moves the log to a path the caller gives.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace LorbeVio
{
    /// <summary>
    /// The class used for the creation of a file for storing events
    /// </summary>
    public sealed class FileCache : IFileCache
    {
        string analyticsFolderName = "TELVITRO_Analytics";

        /// <summary>
        /// Folder creation errors are swallowed here. IsLogFileValid retries creation before each
        /// write.
        /// </summary>
        public FileCache()
        {
            try
            {
                if (!Directory.Exists(GetAnalyticsDataFolder()))
                {
                    Directory.CreateDirectory(GetAnalyticsDataFolder());
                }

            }
            catch (Exception)
            {
            }
        }
        public string FilePath()
        {
            return Path.Combine(GetAnalyticsDataFolder(), GetFileName());
        }

        private string GetFileName()
        {
            return "TELVITROLogs.txt";
        }

        public bool IsLogFileValid()
        {
            var logfile = FilePath();
            var isSucess = false;
            // An existing file counts as valid without any further check.
            if(!File.Exists(logfile))
            {
                try
                {
                    if (!Directory.Exists(GetAnalyticsDataFolder()))
                    {
                        Directory.CreateDirectory(GetAnalyticsDataFolder());
                    }
                }
                catch (Exception e)
                {
                    Logger.Instance.Log($"Exception while creating directory {e.Message}", System.Diagnostics.TraceEventType.Critical);
                }
                try
                {
                    // The using block closes the new empty file at once, so the append-mode
                    // FileStream opened later can use it.
                    using (var filestream = File.Create(logfile))
                    {
                        Logger.Instance.Log($"filecreated sucessfully", System.Diagnostics.TraceEventType.Information);
                        isSucess = true;
                    }
                }
                catch (Exception e)
                {
                    isSucess = false;
                    Logger.Instance.Log($"Exception while creating file {e.Message}", System.Diagnostics.TraceEventType.Critical);
                }
            }
            else
            {
                isSucess = true;
            }
            return isSucess;
        }

        public string GetAnalyticsDataFolder()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), analyticsFolderName);
        }


        /// <summary>
        /// append=true writes the content exactly as given. append=false writes it followed by a
        /// line terminator.
        /// </summary>
        public async Task<bool> AppendFileContents(bool append, string content)
        {
            var success = false;
            // FileMode.Append creates the file if it is missing and positions the stream at the
            // end. An exception from opening it propagates to the caller.
            var filestream = CreateFile(FilePath());
            StreamWriter writer = new StreamWriter(filestream);
            try
            {
                if (append)
                {
                    await writer.WriteAsync(content);
                }
                else
                {
                    await writer.WriteLineAsync(content);
                }
                success = true;
            }
            catch (Exception)
            {
                success = false;
            }
            // The writer is closed before the stream so its buffered text is flushed. A failed
            // write still reaches these lines, because the catch swallows the error.
            writer.Close();
            filestream.Close();
            return success;
        }


        public string GetSyncFilePathForUpload(string deviceId)
        {
            string path = FilePath();
            // The creation time is formatted with the current culture's DateTime.ToString, so the
            // same file can hash to different names under different cultures.
            DateTime created = File.GetCreationTime(path);
            string filename = $"{deviceId}-{created.ToString()}";

            string file = $"{NameHash.CreateMD5(filename)}.txt";
            Logger.Instance.Log($"fileName {file}", System.Diagnostics.TraceEventType.Information);

            string filepath = Path.Combine(GetAnalyticsDataFolder(), file);

            // File.Move throws when the target exists, so an earlier file with the same hashed
            // name is deleted first.
            if (File.Exists(filepath))
            {
                File.Delete(filepath);
            }

            // After the move no log file exists until the next IsLogFileValid call creates one.
            File.Move(path, filepath);
            Logger.Instance.Log("File Moved", System.Diagnostics.TraceEventType.Information);
            return filepath;
        }

        public bool FileExists(string filePath) =>  File.Exists(filePath);
        
        public void Delete(string filePath) => File.Delete(filePath);

        public Stream CreateFile(string sAbsolutePath) => new FileStream(sAbsolutePath, FileMode.Append);

        /// <summary>
        /// Uses the same naming as GetSyncFilePathForUpload, but only returns the path and leaves
        /// the log in place.
        /// </summary>
        public string getHasedFilePath(string deviceId)
        {
            string path = FilePath();
            DateTime created = File.GetCreationTime(path);
            string filename = $"{deviceId}-{created.ToString()}";

            string file = $"{NameHash.CreateMD5(filename)}.txt";
            Logger.Instance.Log($"fileName {file}", System.Diagnostics.TraceEventType.Information);

            return Path.Combine(GetAnalyticsDataFolder(), file);
        }


        public void MoveFile(string path)
        {
            try
            {
                // Failures, such as a missing log file or an existing target, are logged and not
                // rethrown.
                File.Move(FilePath(), path);
            }
            catch (Exception e)
            {
                Logger.Instance.Log($"Exception when moving file {e.Message}", System.Diagnostics.TraceEventType.Information);
            }
        }
    }
}
