namespace privaro.ViewModels
{
    /// <summary>
    /// Tags given to the stop scan confirmation popup.
    /// </summary>
    public static class StopScanProcessMessageType
    {
        public const int Default = 0;
    }
}
