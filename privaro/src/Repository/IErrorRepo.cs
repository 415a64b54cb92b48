/*
 * Declares mapping scanner exceptions to an error status using the scan state, checks for common
 * and warning errors, and SD card error status.
 */
using System;
using privaro.Models;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Repository
{
    public interface IErrorRepo
    {
        ScannerErrorStatus GetScannerErrorStatus(Exception exception, ScanState scanState);

        bool IsCommonScannerError(Exception exception);
        bool IsScannerWarningError(Exception exception);
        ScannerErrorStatus GetSDCardErrorStatus(Exception exp);
    }
}
