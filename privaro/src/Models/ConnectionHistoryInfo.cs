/*
 * Records which scanner was connected and when; neither property raises a change notification.
 */
using System;
namespace privaro.Models
{
    public class ConnectionHistoryInfo : NotifyPropertyChangeBaseModel
    {
        public string ScannerName { get; set; }
        public DateTime ConnectedDateTime { get; set; }
    }
}
