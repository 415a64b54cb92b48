/*
 * Declares looking up document text for a given document type.
 */
using privaro.Constants;

namespace privaro.Repository
{
    public interface IDocumentRepo
    {
        string GetDocumentTextForType(Constant.DocumentType documentType);

    }
}
