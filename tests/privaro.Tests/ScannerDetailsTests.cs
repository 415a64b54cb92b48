using privaro.ViewModels;
using Xunit;

namespace privaro.Tests
{
    // With no active scanner the details screen is built without its use cases.
    public class ScannerDetailsTests
    {
        [Fact]
        public void Disconnect_WithNoActiveScanner_LeavesNothingToDisconnect()
        {
            var details = new ScannerDetailsViewModel();

            Assert.Null(Record.Exception(() => details.DisconnectScanner()));
        }
    }
}
