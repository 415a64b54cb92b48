/*
 * Declares the platform hook that returns the path of an external directory.
 */
namespace privaro.Interfaces
{
    public interface IFileHelper
    {
        string GetExternalDirectoryPath();
    }
}
