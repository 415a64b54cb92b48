/*
 * Makes the two HTTP calls behind analytics sync. One fetches the client IP from the deviceinfo
 * endpoint. The other is a two-step upload that first asks for an upload URL for a file name and
 * then PUTs the file bytes to that URL. Both use the parent AnalyticsSyncClient's HttpClient,
 * ServiceUri and APIKey, and both report failure through their return value, logging exceptions
 * instead of throwing them. The upload calls the supplied callback between its two steps, so the
 * caller prepares the file only once a URL is known.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using LorbeVio.Http;

namespace LorbeVio
{
    public class CatalystServiceController : ICatalystServiceController
    {
        internal readonly AnalyticsSyncClient Client;
        public CatalystServiceController(AnalyticsSyncClient client)
        {
            Client = client;
        }
        /// <summary>
        /// Returns null on a non-OK status, on a missing clientIp, or on any exception.
        /// </summary>
        public async Task<string> GetClientIpAsync(CancellationToken cancellationToken)
        {
            string userIp = null;
            try
            {
                Logger.Instance.Log($"Sending UserIpRequest", System.Diagnostics.TraceEventType.Information);
                var path = String.Format("deviceinfo");
                // The relative path is resolved against ServiceUri by standard Uri rules, so
                // whether it is appended or replaces the last segment depends on whether
                // ServiceUri ends in a slash.
                using (var response = await Client.HttpClient.CreateRequest(Http.HttpMethod.Get, new Uri(Client.ServiceUri, path), Client.APIKey)
                      .SendAsync(cancellationToken)
                      .ConfigureAwait(false))
                {
                    var content = response.Content;
                    Logger.Instance.Log($"After Receiving Response", System.Diagnostics.TraceEventType.Information);

                    if (response.StatusCode == TELVITROHttpStatusCode.OK)
                    {
                        Logger.Instance.Log("Status code is OK", System.Diagnostics.TraceEventType.Information);

                       // Expects a JSON object whose body property holds clientIp. A missing body
                       // makes the indexer throw, and the catch below turns that into a null
                       // result.
                       var clientIP = JObject.Parse(content)["body"]["clientIp"];
                        if (clientIP != null)
                        {
                            userIp = clientIP.ToString();
                            Logger.Instance.Log($"ipaddress {clientIP.ToString()}", System.Diagnostics.TraceEventType.Information);

                        }
                    }
                    else
                    {
                        Logger.Instance.Log("UserIpRequest statuscode error", System.Diagnostics.TraceEventType.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Log($"UserIp Exception {e.Message}", System.Diagnostics.TraceEventType.Warning);
            }
            return userIp;
        }

        // Handles the request from to application to give the file url and uploads the file to that url
        public async Task<bool> SyncLogFileAsync(string filePath,Func<bool> prepareFileForSync, string appname,CancellationToken cancellationToken)
        { 
            // Stops before any request when no internet is reachable, leaving the file untouched
            // because the callback is never called.
            if (await Reachable.IsInternetvailableAsync() == false)
            {
                Logger.Instance.Log("Reachability Failed", System.Diagnostics.TraceEventType.Information);
                return false;
            }
            string fileSyncUrlResponse = null;
            var FileName = Path.GetFileName(filePath);
            try
            {
                // Only the file name, not its directory, is sent to the server.
                var path = String.Format("uploadfile?fileName={0}", FileName);
                using (var response = await Client.HttpClient.CreateRequest(Http.HttpMethod.Get, new Uri(Client.ServiceUri, path), Client.APIKey)
                      .SendAsync(cancellationToken)
                      .ConfigureAwait(false))
                {
                    if (response.StatusCode == TELVITROHttpStatusCode.OK)
                    {
                        // The body is taken as the upload URL. On any other status it stays null,
                        // and the method returns false without calling the callback.
                        fileSyncUrlResponse = response.Content;
                    }
                }

                Logger.Instance.Log($"File upload url received {(fileSyncUrlResponse != null)}", System.Diagnostics.TraceEventType.Information);

            }
            catch (Exception e)
            {
                Logger.Instance.Log($"Error while synching {e}", System.Diagnostics.TraceEventType.Information);
            }

            if (fileSyncUrlResponse != null) // getting the valid url
            {
                // If the callback returns false, the method stops here and makes no upload
                // attempt.
                if (prepareFileForSync()) //moving the file
                {
                    Logger.Instance.Log("File Moved and File Push About to start", System.Diagnostics.TraceEventType.Information);

                    // Strips double quotes, so a URL returned as a JSON string literal becomes a
                    // bare URL.
                    var fileSyncUrl = fileSyncUrlResponse.Replace("\"", "");
                    
                    try
                    {
                        //uploading the file to the given url 
                        var fileUploadURL = new Uri(fileSyncUrl);

                        byte[] bytesReaded = null;
                        // Read only after the callback has run, so filePath must name the file as
                        // the callback left it.
                        using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read)) 
                        {
                            bytesReaded = new byte[stream.Length];
                            stream.Read(bytesReaded, 0, (int)stream.Length);
                        }

                        // The PUT goes to the returned URL with a null API key and carries the
                        // whole file as the request body.
                        var uploadDataRequest = await Client.HttpClient.CreateRequest(LorbeVio.Http.HttpMethod.Put, fileUploadURL,null).SetUploadBytes(bytesReaded).SendAsync(cancellationToken);
                        var uploadResponseContent = uploadDataRequest.Content;

                        Logger.Instance.Log($"File Sucessfully uploaded", System.Diagnostics.TraceEventType.Information);

                        // Success means only an OK status from the PUT; any other status returns
                        // false.
                        return (uploadDataRequest.StatusCode == TELVITROHttpStatusCode.OK ? true : false); // got the response of file  

                    }
                    catch (Exception e)
                    {
                        Logger.Instance.Log($"Exception while synching {e.Message}", System.Diagnostics.TraceEventType.Error);
                    }
                }

            }
            // Reached when the URL request failed, the callback returned false, or the upload
            // threw.
            return false;
        }
    }
}
