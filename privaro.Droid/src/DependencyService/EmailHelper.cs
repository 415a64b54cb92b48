/*
 * Builds an Android send-multiple intent with the recipient, subject, body and optional file
 * attachments, then opens a chooser so the user picks the mail app. Each attachment path becomes a
 * content URI through a FileProvider whose authority is the package name plus a fixed suffix. That
 * authority must match a provider declared for the app, or GetUriForFile throws. The class is
 * registered as the Xamarin.Forms dependency for IEmailHelper.
 */
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using AndroidX.Core.Content;
using Java.IO;
using privaro.Interfaces;
using privaro.Utility;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.EmailHelper))]

namespace privaro.Droid.DependencyService
{
    public class EmailHelper:IEmailHelper
    {
        /// <summary>
        /// Suffix for the FileProvider authority; a package named "a.b" gives the authority
        /// "a.b.provider".
        /// </summary>
        const string _provider = ".provider";
        public void SendEmail(string emailTo, string emailSubject, string emailText , List<string> attachmentFilePathList)
        {
            // ActionSendMultiple is used even for one file, because ExtraStream is filled with a
            // list of URIs.
            var email = new Intent(Intent.ActionSendMultiple);
            email.SetType("text/plain");
            email.PutExtra(Intent.ExtraEmail, new[] { emailTo });
            email.PutExtra(Intent.ExtraSubject, emailSubject);
            email.PutExtra(Intent.ExtraText, emailText);

            // A null list gives null, and null > 0 is false, so both null and empty lists take the
            // else branch.
            if (attachmentFilePathList?.Count > 0)
            {
                var uris = new List<IParcelable>();
                attachmentFilePathList.ForEach(file =>
                {
                    var context = Android.App.Application.Context;
                    var uri = FileProvider.GetUriForFile(context, context.PackageName + _provider, new Java.IO.File(file));
                    uris.Add(uri);
                });

                email.PutParcelableArrayListExtra(Intent.ExtraStream, uris);

                LogUtils.Log("Attached log file to the email");
            }
            else
            {
                LogUtils.Log("Could not attach log file to the email");
            }

            var emailIntent = Intent.CreateChooser(email, "Sending mail");
            // NewTask is required because the chooser is started from the application context, not
            // from an Activity.
            emailIntent.AddFlags(ActivityFlags.NewTask);
            Android.App.Application.Context.StartActivity(emailIntent);
        }               
    }
}
