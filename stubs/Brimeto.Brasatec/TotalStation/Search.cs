// Stands in for the SDK's target search interfaces, parameter keys and enums.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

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
        double HorizontalStartAngle { get; set; }
        double HorizontalStopAngle { get; set; }
        double VerticalAngle { get; set; }
    }

    public interface ISearchParameterHorizontalAngle : ISearchParameter
    {
        double HorizontalAngleMinimum { get; }
        double HorizontalAngleMaximum { get; }
    }

    public interface ISearchParameterRelativeAngles : ISearchParameter
    {
        double HorizontalAngleMinimum { get; }
        double HorizontalAngleMaximum { get; }
        double VerticalAngleMinimum { get; }
        double VerticalAngleMaximum { get; }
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
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();
        void Search(ISearchParameter parameter);
        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state);
        void CancelSearch();
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);
    }

    public interface IBrasatecMultiTargetSearch : IBrasatecInterface
    {
        void Search(IEnumerable<ISearchParameter> parameter);
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state);
        void CancelSearch();
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);
    }
}
