/*
 * Keeps a short, newest-first history of scanner names the app has connected to, stored as JSON in
 * app preferences under one key. A single lazily created instance loads the saved list once, in
 * its constructor, into a static list. SaveScannerName then changes that in-memory list and
 * rewrites the whole preference each time. Readers get the live list, and the first entry counts
 * as the last scanner connected.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Xamarin.Essentials;
using privaro.Models;
using privaro.Utility;

namespace privaro.Core
{
    public class ConnectionHistoryManager
    {
        /// <summary>
        /// Shared in-memory copy of the history. Index 0 is the most recent connection, and
        /// SaveScannerName caps the list at five entries.
        /// </summary>
        private static List<ConnectionHistoryInfo> _prevConnectedScannersList;
        private static ConnectionHistoryManager _sharedInstance = null;
        private static object _sharedInstanceLock = new object();

        private ConnectionHistoryManager()
        {
            _prevConnectedScannersList = GetSavedScannerList();
        }

        /// <summary>
        /// Double-checked locking. The outer null test skips the lock once the instance exists. The
        /// inner test stops two threads that both saw null from building two instances and loading
        /// the list twice.
        /// </summary>
        internal static ConnectionHistoryManager SharedInstance()
        {
            if (_sharedInstance == null)
            {
                lock (_sharedInstanceLock)
                {
                    if (_sharedInstance == null)
                    {
                        _sharedInstance = new ConnectionHistoryManager();
                    }
                }
            }
            return _sharedInstance;

        }

        private List<ConnectionHistoryInfo> GetSavedScannerList()
        {
            string savedConnectionHistory = Preferences
                .Get("ScannerConnectionHistory", null);

            var connectionHistoryList = new List<ConnectionHistoryInfo>();

            if (savedConnectionHistory != null)
            {
                connectionHistoryList =
                    JsonConvert.DeserializeObject<List<ConnectionHistoryInfo>>(
                        savedConnectionHistory);
            }

            // Covers stored JSON that deserializes to null, so callers always get a list.
            return connectionHistoryList ?? new List<ConnectionHistoryInfo>();
        }

        public List<ConnectionHistoryInfo> GetConnectionHistoryList()
        {
            // Returns the same list instance that the manager changes, not a copy.
            return _prevConnectedScannersList;
        }

        public void SaveScannerName(string scannerName, DateTime dateTime)
        {
            if (!string.IsNullOrEmpty(scannerName))
            {
                if (scannerName.StartsWith("\"", StringComparison.CurrentCultureIgnoreCase) &&
                    scannerName.EndsWith("\"", StringComparison.CurrentCultureIgnoreCase))
                {
                    scannerName = AppUtils.GetFormattedSSID(scannerName);
                }

                // An existing equal name is removed first, using an ordinal, case-sensitive
                // comparison, so a repeat connection moves to the front instead of appearing
                // twice. Entries with empty names are dropped in the same pass.
                _prevConnectedScannersList?.RemoveAll(info => string.IsNullOrEmpty(info?.ScannerName) || info.ScannerName.Equals(scannerName));

                var connectionHistory = new ConnectionHistoryInfo()
                {
                    ScannerName = scannerName,
                    ConnectedDateTime = dateTime
                };

                _prevConnectedScannersList?.Insert(0, connectionHistory);

                // The list holds at most five entries before the insert, so removing the one
                // oldest entry restores the cap. Example: [A,B,C,D,E] plus F becomes
                // [F,A,B,C,D,E], then E is dropped.
                if (_prevConnectedScannersList?.Count > 5)
                {
                    _prevConnectedScannersList?.RemoveAt(_prevConnectedScannersList.Count - 1);
                }

                string jsonConvertedHistoryList =
                    JsonConvert.SerializeObject(_prevConnectedScannersList);

                Preferences
                    .Set("ScannerConnectionHistory", jsonConvertedHistoryList);
            }
        }

        public ConnectionHistoryInfo GetLastConnectedScanner()
        {
            ConnectionHistoryInfo lastConnectedScanner = null;
            if (IsConnectedToScannerBefore())
            {
                // Index 0 is the newest entry, so this is the most recent connection. Null is
                // returned when the history is empty.
                lastConnectedScanner = _prevConnectedScannersList[0];
            }
            return lastConnectedScanner;
        }

        public bool IsConnectedToScannerBefore()
        {
            return _prevConnectedScannersList?.Count > 0;
        }
    }
}
