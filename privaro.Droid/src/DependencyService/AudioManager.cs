/*
 * Plays the device's default notification sound through one MediaPlayer that is created with the
 * object and kept until Dispose. The public method starts the async playback without awaiting it,
 * so it returns at once. Any error is swallowed inside the async method. Each play resets the
 * player first, so a new call cuts off a sound that is still playing.
 */
using Android.App;
using Android.Media;
using AndroidX.Core.App;
using privaro.Interfaces;
using System;
using System.Threading.Tasks;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.AudioManager))]

namespace privaro.Droid.DependencyService
{
    public sealed class AudioManager : IAudioManager, IDisposable
    {
        private readonly MediaPlayer _mediaPlayer;
        private readonly Android.Net.Uri _defaultRingtoneUri;
        public AudioManager()
        {
            _defaultRingtoneUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);
            _mediaPlayer = new MediaPlayer();
        }

        public void PlayNotificationSound()
        {
            PlayNotificationSoundAsync();
        }

        private async Task PlayNotificationSoundAsync()
        {
            try
            {
                _mediaPlayer?.Reset();
                // Reset must come before SetDataSourceAsync, because a data source can only be set
                // in the idle state that Reset returns the player to.
                await _mediaPlayer?.SetDataSourceAsync(Application.Context, _defaultRingtoneUri);
                _mediaPlayer?.Prepare();
                _mediaPlayer?.Start();
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            _mediaPlayer?.Dispose();
        }
    }
}
