// Stands in for the SDK's target search interfaces, parameter keys and enums.
namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    public enum SearchState
    {
        Idle,
        NotSearching
    }

    public enum SearchMode
    {
    }

    public enum SearchView
    {
    }

    public enum TargetMode
    {
    }

    public class SearchParameterType
    {
        public static readonly SearchParameterType AbsoluteAngles = new SearchParameterType("AbsoluteAngles");
        public static readonly SearchParameterType HorizontalAngle = new SearchParameterType("HorizontalAngle");
        public static readonly SearchParameterType Mode = new SearchParameterType("Mode");
        public static readonly SearchParameterType RelativeAngles = new SearchParameterType("RelativeAngles");
        public static readonly SearchParameterType TargetMode = new SearchParameterType("TargetMode");
        public static readonly SearchParameterType View = new SearchParameterType("View");

        private readonly string name;

        protected SearchParameterType(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public interface ISearchParameter
    {
    }

    public interface ISearchParameterAbsoluteAngles : ISearchParameter
    {
    }

    public interface ISearchParameterHorizontalAngle : ISearchParameter
    {
    }

    public interface ISearchParameterRelativeAngles : ISearchParameter
    {
    }

    public interface ISearchParameterMode : ISearchParameter
    {
    }

    public interface ISearchParameterTargetMode : ISearchParameter
    {
    }

    public interface ISearchParameterView : ISearchParameter
    {
    }

    public interface IBrasatecSearch : IBrasatecInterface
    {
    }

    public interface IBrasatecMultiTargetSearch : IBrasatecInterface
    {
    }
}
