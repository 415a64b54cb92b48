/*
 * Declares the platform hook that shared code calls to close the app.
 */
namespace privaro.Interfaces
{
    public interface ICloseApplication
    {
        void CloseApp();
    }
}
