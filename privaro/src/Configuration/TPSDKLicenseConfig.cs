/*
 * Picks the TPSDK application ID once, at type initialization, by comparing the app's current
 * environment with PROD.
 */
using privaro.Constants;
using System;

namespace privaro.Configuration
{
    public static class TPSDKLicenseConfig
    {
        private const String AppID_STAG = "<TPSDK_APP_ID>";
        private const String AppID_PROD = "<TPSDK_APP_ID>";

        public static readonly String AppID = App.CurrentEnvironment == Constant.AppEnvironment.PROD ?  AppID_PROD : AppID_STAG;
    }
}
