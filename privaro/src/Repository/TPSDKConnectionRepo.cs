/*
 * Connects the current sensor either to real scanner hardware over Wi-Fi or to a simulator over
 * TCP/IP, chosen by a stored preference, and reports the outcome asynchronously. The connect
 * request finishes in a callback that ends the attempt, waits two seconds, then publishes success
 * or failure as a MessagingCenter message and through an optional callback saved by the
 * three-argument Connect. Errors are sent as messages instead of being thrown, and a finished
 * disconnect publishes an UNLOAD message.
 */
using privaro.Constants;
using privaro.Core;
using privaro.EventArguments;
using privaro.Interfaces;
using privaro.Resource;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class TPSDKConnectionRepo : IConnectionRepo
    {
        /// <summary>
        /// Captured once in the constructor, so this instance does not see a sensor that
        /// SensorController replaces later.
        /// </summary>
        private readonly ISensor _sensor;
        private readonly AsyncCallback _scannerConnectionCallback;
        private const string TPSDKAlreadyConnectedMsg = "already connected";
        private const int ConnectDelayConst = 2000;
        private const string TPSDKExceptionFieldID = "i";
        private ConnectionStatusCallback _tpsdkConnectonStatus;

        public TPSDKConnectionRepo()
        {
            _sensor = Core.SensorController.Instance.Sensor;
            _scannerConnectionCallback = new AsyncCallback(ConnectionStatusObtainedAsync);
        }

        /// <summary>
        /// Connection established callback
        /// </summary>
        /// <param name="connectResult"></param>
        private async void ConnectionStatusObtainedAsync(IAsyncResult connectResult)
        {
            Exception connectionException = null;
            bool isConnectionSuccessful = connectResult.IsCompleted;
            try
            {
                _sensor.EndConnect(connectResult);
            }
            catch (Exception ex)
            {
                connectionException = ex;
                Utility.LogUtils.Log("Connection EndConnect Exception" + ex.ToString());
                MessagingCenter.Send(this, "Connection Error Msg", ex.ToString());
            }
            finally
            {
                // The finally block reports a result after the two-second delay even when
                // EndConnect threw. This callback is async void, so nothing awaits it.
                await Task.Delay(ConnectDelayConst);
                // Success needs the completed flag plus either no exception or one whose message
                // contains already connected. Example: an exception reading already connected
                // gives true, so it is reported as success; any other exception message gives
                // false.
                var isConnectionSucceeded = (isConnectionSuccessful && GetConnectionStatus(connectionException));
                MessagingCenter.Send(this, "ConnectionStatus", isConnectionSucceeded);
                _tpsdkConnectonStatus?.Invoke(isConnectionSucceeded);
            }
        }

        /// <summary>
        /// Checks Connection status
        /// </summary>
        /// <param name="connectionMsg"></param>
        /// <returns></returns>
        private bool GetConnectionStatus(Exception connectionMsg)
        {
            if (connectionMsg!=null)
            {
                Utility.LogUtils.Log("GetConnectionStatus" + connectionMsg.Message);
            }
            return (connectionMsg == null || connectionMsg.Message.Contains(TPSDKAlreadyConnectedMsg));
        }

        public void Connect(string ipAddress, string port = null)
        {
            try
            {
                // The ConnectHardware preference defaults to false, so the simulator path is taken
                // unless it has been set.
                var hardware = Preferences.Get("ConnectHardware", false);
                if (hardware)
                {
                    ConnectToScanner();
                }
                else
                {
                    ConnectToSimulator(ipAddress, port);
                }
            }
            catch (Exception ex)
            {
                Utility.LogUtils.Log("Scanner Connect Exception :" + ex.ToString());
                // Exceptions from either path end up here, including a FormatException when the
                // port string is not a number.
                MessagingCenter.Send(this, "Connection Error Msg", ex.Message);
            }
        }

        private void ConnectToSimulator(string ipAddress, string port = null)
        {
            Utility.LogUtils.Log("TPSDK Simulator Connection");
            // A null sensor leaves the parameter null, which fails the type check and is reported
            // as a sensor error.
            var connectionParameter = _sensor?.CreateConnectionParameter(ConnectionParameterType.TcpIp);
            if (connectionParameter is IConnectionParameterIPSettings ipSettings)
            {
                ipSettings.Host = ipAddress;
                // A null or empty port keeps whatever port the created parameter already holds.
                if (!string.IsNullOrEmpty(port))
                    ipSettings.Port = Convert.ToInt32(port);
                _sensor?.BeginConnect(new ConnectionSettings(ConnectionType.Simulator, ipSettings), _scannerConnectionCallback);
            }
            else
            {
                Utility.LogUtils.Log("TPSDK Simulator Connection Error");
                MessagingCenter.Send(this, "Connection Error Msg", AppResources.TornadoSensorError);
            }
        }

        private void ConnectToScanner()
        {
            Utility.LogUtils.Log("TPSDK Scanner Connection");
            var connectionParameters = new List<IConnectionParameter>();
            var wifiSettings = _sensor?.CreateConnectionParameter(ConnectionParameterType.Wifi) as IConnectionParameterWifiSettings;
            if (wifiSettings != null)
            {
                connectionParameters.Add(wifiSettings);
                _sensor?.BeginConnect(new ConnectionSettings(ConnectionType.Tornado, connectionParameters), _scannerConnectionCallback);
            }
            else
            {
                Utility.LogUtils.Log("TPSDK Scanner Connection Error");
                MessagingCenter.Send(this, "Connection Error Msg", AppResources.TornadoSensorError);
            }
        }

        public void Connect(string ipAddress, string port, ConnectionStatusCallback connectonStatus)
        {
            // The callback stays stored after this call, so later two-argument Connect calls
            // report to it as well.
            _tpsdkConnectonStatus = connectonStatus;
            Connect(ipAddress, port);
        }

        public void Disconnect()
        {
            try
            {
                // Only the start of the disconnect is guarded here; its completion is handled by
                // SensorDisconnected.
                _sensor?.BeginDisconnect(new AsyncCallback(SensorDisconnected));
            }
            catch (Exception ex)
            {
                Utility.LogUtils.Log("Scanner Disconnect Exception:" + ex.ToString());
                MessagingCenter.Send(this, "ScannerDisconnectError", new ScannerEventStatus { status = false, message = ex.Message });
            }
        }

        private void SensorDisconnected(IAsyncResult connectResult)
        {
            MessagingCenter.Send(this, "UNLOAD");
        }
    }
}
