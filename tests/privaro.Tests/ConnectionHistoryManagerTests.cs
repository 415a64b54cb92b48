using System;
using System.Linq;
using privaro.Core;
using Xamarin.Essentials;
using Xunit;

namespace privaro.Tests
{
    // The manager is a process-wide singleton, so each test uses its own scanner names.
    public class ConnectionHistoryManagerTests
    {
        static ConnectionHistoryManager Manager => ConnectionHistoryManager.SharedInstance();

        [Fact]
        public void SavedScanner_IsTheLastConnectedAndIsStored()
        {
            Manager.SaveScannerName("X7-SAVE", new DateTime(2024, 5, 1));

            Assert.Equal("X7-SAVE", Manager.GetLastConnectedScanner().ScannerName);
            Assert.Contains("X7-SAVE", Preferences.Get("ScannerConnectionHistory", null));
        }

        [Fact]
        public void Rejoining_MovesTheScannerToTheFrontOnce()
        {
            Manager.SaveScannerName("X7-A", DateTime.Now);
            Manager.SaveScannerName("X7-B", DateTime.Now);
            Manager.SaveScannerName("X7-A", DateTime.Now);

            var history = Manager.GetConnectionHistoryList();
            Assert.Equal("X7-A", history[0].ScannerName);
            Assert.Single(history, info => info.ScannerName == "X7-A");
        }

        [Fact]
        public void History_KeepsTheFiveNewest()
        {
            for (int i = 0; i < 7; i++)
            {
                Manager.SaveScannerName("X7-CAP" + i, DateTime.Now);
            }

            var names = Manager.GetConnectionHistoryList().Select(info => info.ScannerName);
            Assert.Equal(new[] { "X7-CAP6", "X7-CAP5", "X7-CAP4", "X7-CAP3", "X7-CAP2" }, names);
        }

        [Fact]
        public void QuotedSSID_IsStoredWithoutQuotes()
        {
            Manager.SaveScannerName("\"X7-QUOTED\"", DateTime.Now);

            Assert.Equal("X7-QUOTED", Manager.GetLastConnectedScanner().ScannerName);
        }
    }
}
