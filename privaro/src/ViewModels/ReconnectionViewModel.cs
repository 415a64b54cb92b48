/*
 * Holds the text and cancel action of a reconnection prompt. The constructor stores the message
 * and a caller-supplied handler, and the cancel command passes each tap to that handler with this
 * view model as sender.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class ReconnectionViewModel : BaseViewModel
    {

        public bool CancelEnabled { get; set; } = true;

        public event EventHandler OnCancelHandler;

        private string _messageText;

        public ICommand CancelReconnectionCommand { get; private set; }

        public string MessageText
        {
            get
            {
                return _messageText;
            }

            set
            {
                _messageText = value;
                // Raises the change notification so a bound label refreshes when the text is
                // replaced.
                OnPropertyChanged();
            }
        }

        public ReconnectionViewModel(string message, EventHandler closeHandler)
        {
            MessageText = message;
            OnCancelHandler = closeHandler;
            CancelReconnectionCommand = new Command(OnCancelReconnection);
        }

        private void OnCancelReconnection()
        {
            // Add a flag to prevent multiple touch events from touching after tapping on cancel (From Xamarin performance results)
            CancelEnabled = false;
            OnCancelHandler?.Invoke(this, EventArgs.Empty);
            // The handler is invoked synchronously, so the flag is true again as soon as it
            // returns.
            CancelEnabled = true;
        }
    }
}
