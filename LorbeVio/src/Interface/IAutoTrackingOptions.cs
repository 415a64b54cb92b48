namespace LorbeVio.Interface
{
    public interface IAutoTrackingOptions
    {
        bool ShouldTrackIp { get; }
        bool ShouldTrackSession { get; }
    }
}
