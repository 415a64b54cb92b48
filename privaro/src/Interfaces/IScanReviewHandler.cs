/*
 * Declares the hook that prepares scan review for the named project.
 */
namespace privaro.Interfaces
{
    public interface IScanReviewHandler
    {
        void PrepareForScanReview(string projectName);
    }
}
