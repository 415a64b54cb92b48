/*
 * Wraps a caller-owned label collection by reference, so labels the owner adds are seen when a
 * typed label is checked for duplicates.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class ScanLabelEntryViewModel
    {
        public ObservableCollection<string> ScanLabelList { get; set; }

        public ScanLabelEntryViewModel(ObservableCollection<string> labelList)
        {
            ScanLabelList = labelList;
        }

        public bool IsDuplicateLabel(string labelText)
        {
            // The match is exact and case-sensitive.
            return ScanLabelList.Contains(labelText);
        }
    }
}
