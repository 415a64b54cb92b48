/*
 * Shows a popup page for a reconnection message, backed by a view model created with that message
 * and a close handler; the shown text can be replaced later through the same view model.
 */
using Rg.Plugins.Popup.Pages;
using privaro.ViewModels;
using System;
using System.Net.NetworkInformation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReconnectionPage : PopupPage
    {
        ReconnectionViewModel _reconnectionViewModel;
        public ReconnectionPage(string message, EventHandler closeHandler)
        {
            InitializeComponent();
            _reconnectionViewModel = new ReconnectionViewModel(message, closeHandler);
            // The view model must exist before it is set as the binding context.
            BindingContext = _reconnectionViewModel;
        }

        /// <summary>
        /// Changes MessageText on the view model already set as binding context instead of creating
        /// a new one.
        /// </summary>
        public void UpdateReconnectionMessage(string message)
        {
            _reconnectionViewModel.MessageText = message;
        }
    }
}
