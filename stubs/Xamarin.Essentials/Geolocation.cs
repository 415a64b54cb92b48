// Stand-in for Xamarin.Essentials Geolocation: the stand-in phone stays at one place (Denver, United States).
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Geolocation
    {
        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(new Location(39.7392, -104.9903));

        public static Task<Location> GetLocationAsync(GeolocationRequest request) => GetLastKnownLocationAsync();
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy, TimeSpan timeout)
        {
        }
    }

    public enum GeolocationAccuracy
    {
        Medium
    }
}
