// Stand-in for the ISO3166 package's Country list: the countries the reverse-geocode stand-in knows, with their ISO 3166 names and two-letter codes.
namespace ISO3166
{
    public class Country
    {
        public static readonly Country[] List =
        {
            new Country("United States of America", "US"),
            new Country("Canada", "CA"),
            new Country("Germany", "DE"),
            new Country("France", "FR"),
            new Country("United Kingdom of Great Britain and Northern Ireland", "GB"),
            new Country("Japan", "JP"),
            new Country("India", "IN"),
            new Country("Australia", "AU"),
            new Country("Brazil", "BR")
        };

        Country(string name, string twoLetterCode)
        {
            Name = name;
            TwoLetterCode = twoLetterCode;
        }

        public string Name { get; }

        public string TwoLetterCode { get; }
    }
}
