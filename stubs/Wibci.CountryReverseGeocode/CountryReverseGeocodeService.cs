// Stand-in for Wibci.CountryReverseGeocode: finds the country whose rough bounding box (latitude and longitude ranges) holds the position, from a small table; the first match wins where boxes overlap.
using System.Linq;
using Wibci.CountryReverseGeocode.Models;

namespace Wibci.CountryReverseGeocode
{
    public class CountryReverseGeocodeService
    {
        static readonly (string Code, double South, double North, double West, double East)[] boxes =
        {
            ("US", 24.5, 49.4, -124.8, -66.9),
            ("CA", 41.7, 83.1, -141.0, -52.6),
            ("DE", 47.3, 55.1, 5.9, 15.0),
            ("FR", 41.3, 51.1, -5.1, 9.6),
            ("GB", 49.9, 60.9, -8.6, 1.8),
            ("JP", 24.0, 45.6, 122.9, 145.8),
            ("IN", 6.7, 35.5, 68.1, 97.4),
            ("AU", -43.7, -10.7, 113.3, 153.6),
            ("BR", -33.8, 5.3, -73.99, -34.8)
        };

        public LocationInfo FindCountry(GeoLocation location)
        {
            var box = boxes.FirstOrDefault(b => location.Latitude >= b.South && location.Latitude <= b.North
                && location.Longitude >= b.West && location.Longitude <= b.East);
            var country = ISO3166.Country.List.FirstOrDefault(c => c.TwoLetterCode == box.Code);
            return country == null ? null : new LocationInfo { Name = country.Name };
        }
    }
}

namespace Wibci.CountryReverseGeocode.Models
{
    public class GeoLocation
    {
        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }

    public class LocationInfo
    {
        public string Name { get; set; }
    }
}
