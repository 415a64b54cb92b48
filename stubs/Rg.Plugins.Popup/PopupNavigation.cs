// Stand-in for Rg.Plugins.Popup PopupNavigation: the stack of shown popups (the last one on top), which a host program reads to show the top popup over the page.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        readonly List<PopupPage> popupStack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<PopupPage> PopupStack => popupStack.AsReadOnly();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            popupStack.Add(page);
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (popupStack.Count == 0)
                throw new InvalidOperationException("No Page in PopupStack");
            var page = popupStack[popupStack.Count - 1];
            popupStack.RemoveAt(popupStack.Count - 1);
            page.SendDisappearing();
            return Task.CompletedTask;
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (popupStack.Count > 0)
                await PopAsync(animate);
        }
    }
}
