/*
 * Declares sending an email with recipient, subject, body and a list of attachment file paths.
 */
using System.Collections.Generic;

namespace privaro.Interfaces
{
    public interface IEmailHelper
    {
        void SendEmail(string emailTo, string emailSubject, string emailText,
                        List<string> attachmentFilePathList);
    }
}
