/*
 * Declares the hook through which shared code plays a notification sound.
 */
namespace privaro.Interfaces
{
    public interface IAudioManager
    {
        void PlayNotificationSound();
    }
}
