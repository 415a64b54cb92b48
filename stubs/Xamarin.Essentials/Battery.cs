// Stand-in for Xamarin.Essentials Battery: the stand-in phone's battery is full.
namespace Xamarin.Essentials
{
    public static class Battery
    {
        public static double ChargeLevel => 1.0;
    }
}
