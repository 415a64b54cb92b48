/*
 * Holds a scanner operation's success flag with its message, description and failure reason.
 */
namespace privaro.EventArguments
{
    public struct ScannerEventStatus
    {
        public bool status;
        public string message;
        public string description;
        public string failureReason;
    }
}
