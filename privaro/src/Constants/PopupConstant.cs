namespace privaro.Constants
{
    /// <summary>
    /// Tags given to a ConfirmPopupPage by the handler that shows it.
    /// </summary>
    public static class PopupConstant
    {
        public static class ConfirmationPopupAction
        {
            public const int CloseOnly = 1;
        }
    }
}
