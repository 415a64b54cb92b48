/*
 * Records an error or warning with a title, a message and an optional exception. The report time
 * is taken in UTC at construction, and IsScannerWarning starts false.
 */
using System;
namespace privaro.Models
{
    public class ScannerErrorStatus
    {
        public DateTime ReportedDateTime;
        public string Title;
        public string Message;
        public Exception exception;
        public bool IsScannerWarning;
        
        public ScannerErrorStatus(string title, string message, Exception ex = null)
        {
            ReportedDateTime = DateTime.UtcNow;
            Title = title;
            Message = message;
            exception = ex;
        }
    }
}
