/*
 * Starts and ends the scanner's connected session on the shared session repository, and passes it
 * the current Wi-Fi SSID, the scanner Wi-Fi password and the reconnection message handler.
 */
using privaro.Interfaces;
using privaro.Repository;

namespace privaro.DomainUseCase
{
    public class ScannerSessionUseCase
    {
        private readonly WiFiConnectionUseCase _wiFiConnectionUseCase = new WiFiConnectionUseCase();

        public void StartScannerConnectedSession(IReconnectionMessageHandler reconnectionMessageHandler)
        {
            // The SSID and password are read again on every start, so a network change between
            // sessions is picked up.
            ScannerSessionRepo.SharedInstance.StartConnectedSession(_wiFiConnectionUseCase.GetCurrentWiFiSSID(),
                                                                  _wiFiConnectionUseCase.GetScannerWiFiPassword(),
                                                                  reconnectionMessageHandler);
        }

        public void EndScannerConnectedSession()
        {
            ScannerSessionRepo.SharedInstance.EndConnectedSession();
        }
    }
}
