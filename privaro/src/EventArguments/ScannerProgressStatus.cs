/*
 * Holds scan progress as a percentage together with the estimated remaining scan time.
 */
using System;

namespace privaro.EventArguments
{
    public struct ScannerProgressStatus
    {
        public double scanProgressPercent;
        public TimeSpan remainingScanTime;
    }
}
