/*
 * Turns reconnection status messages into popup UI on the main thread. Each incoming message type
 * is looked up in a fixed table of title and message text, then routed to a helper that shows a
 * loading popup, shows an error popup with a Wi-Fi settings action, or closes popups. The class is
 * a lazily created single instance that keeps one loading page and one confirmation page, built on
 * first use and then reused with updated text. Finishing and cancelling also broadcast a string
 * message through MessagingCenter, with this handler as the sender.
 */
using System;
using System.Collections.Generic;
using Rg.Plugins.Popup.Services;
using privaro.Constants;
using privaro.Interfaces;
using privaro.Resource;
using privaro.Utility;
using Xamarin.Forms;

namespace privaro.Views
{
    public class ReConnectionUIHandler : IReconnectionMessageHandler
    {
        /// <summary>
        /// Every caller shares one instance, built by the Lazy below on first access.
        /// </summary>
        public static ReConnectionUIHandler GetInstance => _lazyReConnectionUIHandler.Value;
        /// <summary>
        /// Created on the first error message and reused afterwards, so its event handlers are
        /// attached only once.
        /// </summary>
        private ConfirmPopupPage _confirmPopupPage;
        /// <summary>
        /// Created on the first Reconnecting message and then reused, with only its text refreshed.
        /// </summary>
        private ReconnectionPage _reconnectionPopupPage;
        private static readonly Lazy<ReConnectionUIHandler> _lazyReConnectionUIHandler = new Lazy<ReConnectionUIHandler>(() =>
        {
            return new ReConnectionUIHandler();
        });

        /// <summary>
        /// Dictionary of all possible reconnection message types and message info.
        /// </summary>
        Dictionary<Constant.ReconnectionMessageType, (string title, string message)> _reconnectionMsgTypeWithMessages = new Dictionary<Constant.ReconnectionMessageType, (string title, string message)>()
        {
            { Constant.ReconnectionMessageType.WiFiNotEnabled, (AppResources.WiFiNotEnabledTitle,AppResources.WiFiNotEnabledMessage)},
            { Constant.ReconnectionMessageType.RetryLimitExceeded, (AppResources.WiFiReconnectionFailedTitle, AppResources.WiFiReconnectionFailedMsg + AppResources.ScannerPasswordMessage)},
            { Constant.ReconnectionMessageType.Reconnecting, (AppResources.ReconnectingMsg, string.Empty)},
            { Constant.ReconnectionMessageType.Finished, (string.Empty, string.Empty)},
            { Constant.ReconnectionMessageType.Suspended, (string.Empty, string.Empty)},
        };

        /// <summary>
        /// Private constructor to make this class singleton.
        /// </summary>
        private ReConnectionUIHandler()
        { }

        /// <summary>
        /// Handles the reconnection messages.
        /// </summary>        
        public void HandleReconnectionMessage(Constant.ReconnectionMessageType reconnectionMsgType)
        {
            // Popup navigation touches the UI, so the work is queued on the main thread and this
            // method returns before anything is shown.
            Device.BeginInvokeOnMainThread(() =>
            {
                (string title, string message) reconnectInfo;
                // Types missing from the table are ignored. Finished and Suspended carry empty
                // text only so that this lookup succeeds and they reach their cases.
                if (_reconnectionMsgTypeWithMessages.TryGetValue(reconnectionMsgType, out reconnectInfo))
                {
                    switch (reconnectionMsgType)
                    {
                        case Constant.ReconnectionMessageType.Reconnecting:
                            OnReconnectionStarted(reconnectInfo.title);
                            break;
                        case Constant.ReconnectionMessageType.Finished:
                            OnReconnectionFinished();
                            break;
                        case Constant.ReconnectionMessageType.Suspended:
                            OnReconnectionSuspended();
                            break;
                        // Of the table's entries, WiFiNotEnabled and RetryLimitExceeded land here.
                        // For RetryLimitExceeded, the message text also has the scanner password
                        // hint appended.
                        default:
                            OnReconnectionError(reconnectInfo.title, reconnectInfo.message);
                            break;
                    }
                }
            });
        }

        #region Private Helpers        

        /// <summary>
        /// Display re-connecting (loading) popup UI.
        /// </summary>
        private async void OnReconnectionStarted(string message)
        {
            LogUtils.Log("ReConnectionUIHandler::OnReconnectionStarted with message :" + message);
            var popupStack = PopupNavigation.Instance?.PopupStack;
            // The popup is pushed only when the stack is empty or its bottom page is not a
            // ReconnectionPage. If one is already at index 0, a repeated Reconnecting message
            // changes nothing, not even the text. A null stack also shows nothing.
            if ((popupStack != null && popupStack.Count == 0) || 
                (popupStack != null && popupStack.Count > 0 && !(popupStack[0] is ReconnectionPage)))
            {
                // Clears every other popup, such as an earlier error popup, so the loading page
                // sits alone on the stack.
                await PopupNavigationUtils.SafePopupAllPagesAsync();
                if (_reconnectionPopupPage == null)
                {
                    _reconnectionPopupPage = new ReconnectionPage(message, OnCancelReconnectionPopup);
                }
                else
                {
                    _reconnectionPopupPage.UpdateReconnectionMessage(message);
                }
                await PopupNavigation.Instance.PushAsync(_reconnectionPopupPage, true);
            }
        }

        /// <summary>
        /// Display reconnection error UI.
        /// </summary>
        private async void OnReconnectionError(string title, string message)
        {
            LogUtils.Log("ReConnectionUIHandler::OnReconnectionError with message :" + message);
            // Pops only the top popup, typically the loading page, before the error popup is
            // pushed.
            await PopupNavigationUtils.SafePopupPageAsync();
            if (_confirmPopupPage == null)
            {
                _confirmPopupPage = new ConfirmPopupPage(
                    new ViewModels.ConfirmationPopupViewModel(title, message, string.Empty, AppResources.WiFiSettings), 
                    PopupConstant.ConfirmationPopupAction.CloseOnly);
                _confirmPopupPage.OnCancelPopup += OnCancelReconnectionPopup;
                // Confirming opens the device Wi-Fi settings and then closes this popup.
                _confirmPopupPage.OnConfirmAction += async (object sender, EventArgs e) => 
                {
                    DeviceUtils.OpenWiFiSettings();
                    await PopupNavigationUtils.SafePopupPageAsync();
                };
            }
            else
            {                
                // Reuses the existing page with fresh text instead of creating a new page, so no
                // further handlers are subscribed.
                _confirmPopupPage.UpdatePopupContent(
                    new ViewModels.ConfirmationPopupViewModel(title, message, string.Empty, AppResources.WiFiSettings), 
                    PopupConstant.ConfirmationPopupAction.CloseOnly);
            }
            await PopupNavigation.Instance.PushAsync(_confirmPopupPage, true);
        }

        /// <summary>
        /// Finished the reconnection process successfully.
        /// </summary> 
        private async void OnReconnectionFinished()
        {
            LogUtils.Log("ReConnectionUIHandler::OnReconnectionFinished");
            await PopupNavigationUtils.SafePopupAllPagesAsync();
            // Sent only after all popups are closed. Subscribers must match this sender type and
            // the exact string.
            MessagingCenter.Send(this, "ReconnectionSucceededMessage");
        }

        /// <summary>
        /// Reconnection suspended awaiting a new connection (events raised from reset scanner inventory).
        /// </summary>      
        private async void OnReconnectionSuspended()
        {
            LogUtils.Log("ReConnectionUIHandler::OnReconnectionSuspended");
            // Closes only the top popup and sends no message, unlike the finished and cancelled
            // paths.
            await PopupNavigationUtils.SafePopupPageAsync();
        }

        /// <summary>
        /// To handle cancelling of re-connecting popup action.
        /// </summary>
        private async void OnCancelReconnectionPopup(object sender, EventArgs args)
        {
            LogUtils.Log("ReConnectionUIHandler::OnCancelReconnectionPopup");
            await PopupNavigationUtils.SafePopupPageAsync();
            // Cancelling either the loading popup or the error popup ends here, closing the top
            // popup and broadcasting the cancellation.
            MessagingCenter.Send(this, "ReconnectionCancelledMessage");
        }
        #endregion
    }
}
