// Stands in for the SDK's target search interfaces, parameter keys and enums.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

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
        SearchParameterType Type { get; }
    }

    public interface ISearchParameterAbsoluteAngles : ISearchParameter
    {
        double HorizontalStartAngle { get; set; }
        double HorizontalStopAngle { get; set; }
        double VerticalAngle { get; set; }
    }

    public interface ISearchParameterHorizontalAngle : ISearchParameter
    {
        double HorizontalAngle { get; set; }
        double HorizontalAngleMinimum { get; }
        double HorizontalAngleMaximum { get; }
    }

    public interface ISearchParameterRelativeAngles : ISearchParameter
    {
        double HorizontalAngle { get; set; }
        double VerticalAngle { get; set; }
        double HorizontalAngleMinimum { get; }
        double HorizontalAngleMaximum { get; }
        double VerticalAngleMinimum { get; }
        double VerticalAngleMaximum { get; }
    }

    public interface ISearchParameterMode : ISearchParameter
    {
        SearchMode Mode { get; set; }
    }

    public interface ISearchParameterTargetMode : ISearchParameter
    {
        TargetMode TargetMode { get; set; }
    }

    public interface ISearchParameterView : ISearchParameter
    {
        SearchView View { get; set; }
    }

    public interface IBrasatecSearch : IBrasatecInterface
    {
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;
        SearchState SearchState { get; }
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();
        bool IsSupported(SearchParameterType type);
        ISearchParameter CreateParameter(SearchParameterType parameterType);
        bool IsTargetSupported(ITarget target);
        void Search(ISearchParameter parameter);
        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback, object state);
        IAsyncResult BeginSearch(ISearchParameter parameter, AsyncCallback callback);
        void EndSearch(IAsyncResult asyncResult);
        void CancelSearch();
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);
        IAsyncResult BeginCancelSearch(AsyncCallback callback);
        void EndCancelSearch(IAsyncResult asyncResult);
    }

    public interface IBrasatecMultiTargetSearch : IBrasatecInterface
    {
        event EventHandler<SearchStateChangedEventArgs> SearchStateChanged;
        event EventHandler<SearchObservationsEventArgs> NewSearchObservations;
        event EventHandler<SearchProgressEventArgs> NewSearchProgress;
        SearchState SearchState { get; }
        IEnumerable<SearchParameterType> ListSupportedParameterTypes();
        bool IsSupported(SearchParameterType type);
        ISearchParameter CreateParameter(SearchParameterType parameterType);
        void Search(IEnumerable<ISearchParameter> parameter);
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback, object state);
        IAsyncResult BeginSearch(IEnumerable<ISearchParameter> parameter, AsyncCallback callback);
        void EndSearch(IAsyncResult asyncResult);
        void CancelSearch();
        IAsyncResult BeginCancelSearch(AsyncCallback callback, object state);
        IAsyncResult BeginCancelSearch(AsyncCallback callback);
        void EndCancelSearch(IAsyncResult asyncResult);
    }
}
