// Stands in for the SDK core's file entries on the instrument: IFileInfo and FileType.
namespace Brimeto.Brasatec.Interfaces.Files
{
    /// <summary>
    /// Kinds of entries on the instrument. The upper-case names are other names of the same kinds.
    /// </summary>
    public enum FileType
    {
        Folder,

        Scan,

        Panorama,

        SCAN = Scan,

        PANORAMA = Panorama
    }

    /// <summary>
    /// An entry on the instrument's storage.
    /// </summary>
    public interface IFileInfo
    {
        FileType Type { get; }

        string Name { get; }

        string Path { get; }

        uint Size { get; }

        bool Locked { get; }
    }
}
