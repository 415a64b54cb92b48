using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using Xamarin.Essentials;

namespace privaro.Utility
{
    public static class FileUtils
    {
        /// <summary>
        /// Determines whether a file is available in the specified filePath.
        /// </summary>
        /// <param name="filePath"> absolute file path. </param>
        /// <returns> true if the file is available at provided filePath; otherwise, false. </returns>
        public static bool IsFileAvailable(string filePath)
        {
            // False for null or empty paths as well as for missing files.
            return !string.IsNullOrEmpty(filePath) && File.Exists(filePath);
        }

        /// <summary>
        /// The path is a manifest resource name inside this assembly, not a file system path; a
        /// missing resource gives an empty string.
        /// </summary>
        public static string GetStringFromFile(string filePath)
        {
            Assembly assembly = typeof(FileUtils).Assembly;
            Stream stream = assembly.GetManifestResourceStream(filePath);

            string content = string.Empty;
            if (stream != null)
            {
                try
                {
                    using (var reader = new StreamReader(stream))
                    {
                        content = reader.ReadToEnd();
                    }
                }
                catch (Exception e)
                {
                    LogUtils.Log("GetStringFromFile failed: " + e.Message);
                }
            }
            return content;
        }

        /// <summary>
        /// This method deletes all the files in the specified directory
        /// </summary>
        /// <param name="directoryPath"> modelExtractedFolderDest: Directory path from where all the files needs to be deleted </param>
        /// <returns></returns>
        public static bool DeleteFilesInDirectory(string directoryPath)
        {
            bool deleteStatus = false;


            if (!string.IsNullOrEmpty(directoryPath))
            {
                try
                {
                    var directory = new DirectoryInfo(directoryPath);

                    if (directory != null)
                    {
                        var files = directory.GetFiles().ToList();
                        files?.ForEach(file => { file.Delete(); });
                    }

                    deleteStatus = true;
                }
                catch (Exception e)
                {
                    LogUtils.Log("Delete files exception: " + e.Message);
                }
            }

            return deleteStatus;
        }

        /// <summary>
        /// This method deletes the file specified by the filepath
        /// </summary>
        /// <param name="filePath">Destination path of the file which needs to be deleted</param>
        /// <returns>returns true, if file could be deleted successfully, otherwise false</returns>
        public static bool DeleteFile(string filePath)
        {
            bool deleteStatus = false;


            if (!string.IsNullOrEmpty(filePath) && IsFileAvailable(filePath))
            {
                try
                {
                    File.Delete(filePath);
                    deleteStatus = true;
                }
                catch (Exception e)
                {
                    LogUtils.Log("Delete file from filepath exception: " + e.Message);
                }
            }

            return deleteStatus;
        }

        /// <summary>
        /// This method creates the file specified by the stream and filepath
        /// </summary>
        /// <param name="fileContentSteam">Content as inpuy stream for the file to be created</param>
        /// <param name="filePath">Destination path of the file to be craeted</param>
        /// <returns></returns>
        public static bool CreateFileFromStream(Stream fileContentSteam, string filePath)
        {
            var copyStatus = false;
            try
            {
                if (fileContentSteam != null)
                {
                    // FileMode.Create overwrites any existing file; the copy starts from the
                    // stream's current position.
                    using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                    {
                        fileContentSteam.CopyTo(fileStream);
                        fileStream.Close();
                        copyStatus = true;
                    }
                }
            }
            catch (Exception e)
            {
                LogUtils.Log("CreateFile exception: " + e.Message);
            }

            return copyStatus;
        }

        /// <summary>
        /// This method truncates the file throuigh filepath if its filesize > maxfilesize
        /// </summary>
        /// <param name="filePath">Destination file path</param>
        /// <param name="tempFilePath">Destination for creating a temp file to use for storing the data temporarily while removal of logs</param>
        /// <param name="maxFileSize">Maximum size allowed for the log file. Once exceeds, we will take just the last chunk upto maxfilesize</param>
        public static void ReduceFileSizeIfNeeded(string filePath, string tempFilePath, long maxFileSize)
        {
            if (IsFileAvailable(filePath))
            {
                var fileInfo = new FileInfo(filePath);

                if (fileInfo.Length > maxFileSize)
                {
                    // Delete the temp file if it already exists.
                    if (IsFileAvailable(tempFilePath))
                    {
                        File.Delete(tempFilePath);
                    }

                    File.Create(tempFilePath).Dispose();
                    // Move the log file to temp file.
                    File.WriteAllBytes(tempFilePath, File.ReadAllBytes((fileInfo.FullName)));
                    // Delete previous log file.
                    File.Delete(fileInfo.FullName);

                    string line;
                    // Read the temp file and move last few KBs to log file which was deleted (marked by *).
                    using (StreamReader r = new StreamReader(tempFilePath))
                    {
                        if (r.BaseStream.Length > maxFileSize)
                        {
                            // Seeking to a byte offset can land mid-line, so the first line
                            // written back may be partial.
                            r.BaseStream.Seek(-1 * maxFileSize, SeekOrigin.End); // *
                        }

                        // Opens in append mode on the path just deleted, so it creates a new file
                        // holding only the kept tail.
                        StreamWriter w = new StreamWriter(fileInfo.FullName, true);
                        while ((line = r.ReadLine()) != null)
                        {
                            w.WriteLine(line); // *
                        }

                        w.Close();
                    }

                    File.Delete(tempFilePath);
                }
            }
        }

        public static string GetAppDataDirectory()
        {
            if (DeviceInfo.Platform == DevicePlatform.Unknown)
            {
                // Unknown platform (not a device) uses the local application data folder instead
                // of the Essentials app directory.
                return Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            }
            else
            {
                return FileSystem.AppDataDirectory;
            }
        }
    }
}
