using System.Threading.Tasks;

namespace LorbeVio
{
    /// <summary>
    /// The event log file: where events are appended and from where it is moved aside for upload.
    /// </summary>
    public interface IFileCache
    {
        string FilePath();
        bool IsLogFileValid();
        Task<bool> AppendFileContents(bool append, string content);
        bool FileExists(string filePath);
        void Delete(string filePath);
        string getHasedFilePath(string deviceId);
        void MoveFile(string path);
    }
}
