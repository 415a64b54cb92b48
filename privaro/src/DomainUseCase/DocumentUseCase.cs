using privaro.Repository;
using Constants = privaro.Constants.Constant;

namespace privaro.DomainUseCase
{
    /// <summary>
    /// This class provide document information stored in file structure.
    /// </summary>
    public class DocumentUseCase
    {
        /// <summary>
        /// All instances share the same document repository instance.
        /// </summary>
        private IDocumentRepo _documentRepo = LocalDocumentRepo.SharedInstance;
        /// <summary>
        /// This method gets the EULA content text
        /// </summary>
        /// <returns></returns>
        public string GetELUADocumentText()
        {
            // Same as GetApplicationDocWithType with DocumentType.EULA.
            return _documentRepo.GetDocumentTextForType(Constants.Constant.DocumentType.EULA);
        }


        /// <summary>
        /// This method return document text of supplied document type
        /// </summary>
        /// <param name="documentType">document type which need to fetch the documnet text</param>
        /// <returns></returns>
        public string GetApplicationDocWithType(Constants.Constant.DocumentType documentType)
        {
            return _documentRepo.GetDocumentTextForType(documentType);
        }
    }
}
