/*
 * Loads the text of a bundled document in the device's language and falls back to the English
 * file. GetDocumentTextForType maps the document type to a file-name pattern, fills in a
 * three-letter language code and reads the file through FileUtils. The lazily created
 * SharedInstance is the way callers reach it.
 */
using System.Collections.Generic;
using privaro.Constants;
using static privaro.Constants.Constant;
using privaro.Interfaces;
using privaro.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class LocalDocumentRepo : IDocumentRepo
    {
        /// <summary>
        /// Values are format patterns; {0} becomes a three-letter ISO language name, e.g. "eng"
        /// gives privaro.Docs.eula_eng.html.
        /// </summary>
        private Dictionary<DocumentType, string> _documentFileCollection = new Dictionary<DocumentType, string>
        {
            { DocumentType.EULA, "privaro.Docs.eula_{0}.html"},
            { DocumentType.OpenSourceCodeAttribution, "privaro.Docs.open_source_attribution_{0}.html"}
        };

        private static object _sharedInstanceLock = new object();
        private static volatile LocalDocumentRepo _sharedInstance = null;

        private LocalDocumentRepo()
        {
        }

        public static LocalDocumentRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new LocalDocumentRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Returns an empty string, never null, when the type has no pattern or when neither the
        /// localized nor the English file yields text.
        /// </summary>
        public string GetDocumentTextForType(DocumentType documentType)
        {
            string returnString = string.Empty;

            if (_documentFileCollection.TryGetValue(documentType, out string filenameSuffix) && !string.IsNullOrEmpty(filenameSuffix))
            {
                // When Xamarin.Essentials reports an unknown platform, the ILocalize service is
                // not asked and English is used directly.
                string localeString = DeviceInfo.Platform == DevicePlatform.Unknown ? "eng" :
                    DependencyService.Get<ILocalize>().GetCurrentCultureInfo().ThreeLetterISOLanguageName;

                LogUtils.Log($"LocalDocumentRepo::GetDocumentTextForType CurrentLanguageName:{localeString}");

                // Example: a culture whose three-letter name is "fra" turns the EULA pattern into
                // privaro.Docs.eula_fra.html.
                string fileName = string.Format(filenameSuffix, localeString);
                returnString = FileUtils.GetStringFromFile(fileName);

                // A null or empty read triggers one retry with "eng", and the ?? turns a failed
                // English read into an empty string.
                if (string.IsNullOrEmpty(returnString))
                {
                    //Read from the English (default) version of document
                    LogUtils.Log($"LocalDocumentRepo::GetDocumentTextForType document text not available. Reading default language version");

                    fileName = string.Format(filenameSuffix, "eng");
                    returnString = FileUtils.GetStringFromFile(fileName) ?? string.Empty;
                }
            }

            return returnString;
        }
    }
}
