using Android.App;
using Android.OS;
using AndroidX.Lifecycle;
using LorbeVio.Platforms.Android;
using LorbeVio.Platforms.Mobile;
using Xamarin.Forms.Platform.Android;

namespace privaro.Droid
{
    /// <summary>
    /// The launcher activity: sets up Xamarin.Forms, the analytics session tracking and upload
    /// schedule, and loads the app.
    /// </summary>
    [Activity(Label = "privaro", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Forms.Forms.Init(this, savedInstanceState);

            // Session start and stop come from the process lifecycle, not from this activity.
            ProcessLifecycleOwner.Get().Lifecycle.AddObserver(TELVITROAndroidListener.Instance);

            var deviceInfo = new MobileDeviceInfo();
            var analyticsConfig = App.TELVITROConfiguration;
            TELVITROUploadSchedular.Instance.StartWorkerThread(analyticsConfig.APIKey, analyticsConfig.AppName,
                                                               analyticsConfig.AppServiceURL, deviceInfo.GetIdentifier());

            LoadApplication(new App(new MobileDeviceEventTracker(deviceInfo, new DeviceAutoTrackingOptions())));
        }
    }
}
