/*
 * Sends one form-encoded HTTP request synchronously, writes its headers and bodies to the history
 * log, and reports the outcome through a static completion event. WebSend casts its argument to a
 * C_WebRequest, writes the payload, and posts a waiting message to the status strip on the UI
 * thread. It then reads the reply in chunks through a C_WebRequestState buffer and fills a
 * C_WebRequest_CompleteEventArgs. Failures while sending or receiving become Result, Source and
 * Message values on those arguments, which are then raised rather than thrown.
 */
using System.Net;

namespace Bridge_Scorer;

[System.Runtime.Versioning.SupportedOSPlatform("windows")]
public class C_WebClient
{
    private const int DefaultTimeout = 20000; // msecs therefore 20 seconds
    /// <summary>
    /// Static, so subscribers hear completions from every instance; handlers run on whichever
    /// thread called WebSend.
    /// </summary>
    public static event EventHandler<C_WebRequest_CompleteEventArgs> HttpRequest_Complete;

    public S_Globals.RemoteRequestType RequestType { get; set; }
    public string URI { get; set; }



    /// <summary>
    /// The argument must be a C_WebRequest; otherwise the "as" cast yields null and the first log
    /// line throws before any event is raised.
    /// </summary>
    public void WebSend(object remoteRequest)
    {
        C_WebRequest tempRemoteRequest = remoteRequest as C_WebRequest;
        C_WebRequestState stateBuffer = new();
        C_WebRequest_CompleteEventArgs eArg = new();
        int numBytesRead;

        C_HistoryLog.Log($"C_WebClient.WebSend - Http POST Request Type: {tempRemoteRequest.MessageType}");
        // Copied first so that every raised event, including the early error one, tells
        // subscribers which request it answers.
        eArg.MessageType = tempRemoteRequest.MessageType;
        eArg.IsOverWrite = tempRemoteRequest.IsOverWrite;

        // Sets the protocol process-wide through ServicePointManager before the request is
        // created.
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(tempRemoteRequest.Url);
        request.Method = tempRemoteRequest.HttpMessageType;
        // Must equal the number of bytes written to the request stream below.
        request.ContentLength = tempRemoteRequest.Data.Length;
        request.ContentType = "application/x-www-form-urlencoded";
        request.Credentials = CredentialCache.DefaultCredentials;
        // Milliseconds; the same setting is quoted in the timeout message.
        request.Timeout = C_Settings.URLTimeout;

        // Log the Request Headers
        C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, $"C_WebClient.WebSend - {tempRemoteRequest.MessageType} Request Headers", true, false);
        for (int i = 0; i < request.Headers.Count; i++)
            C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "Header Name: " + request.Headers.Keys[i] + ", Value : " + request.Headers[i], false);

        try
        {
            // Log the HttpRequest
            C_HistoryLog.Log("C_WebClient.WebSend - Http POST Request with Payload of " + tempRemoteRequest.Data.Length.ToString() + " bytes");
            C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "Http POST Request Contents:", false, false);
            C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, System.Text.Encoding.UTF8.GetString(tempRemoteRequest.Data), false);

            // Opening the request stream is where connection failures surface; the catch below
            // raises the event and returns, skipping the status strip update and response
            // handling.
            Stream streamToBridgewebs = request.GetRequestStream();
            streamToBridgewebs.Write(tempRemoteRequest.Data, 0, tempRemoteRequest.Data.Length);
            streamToBridgewebs.Close();
        }
        catch (Exception e)
        {
            eArg.Result = e.HResult.ToString();
            eArg.Source = e.Source;
            eArg.Message = e.Message;
            OnHttpRequest_Complete(eArg);
            return;
        }

        // Link this output to the Progress section of main form Satus Strip
        // Note this is NOT planned to be an MT event
        _ = C_BridgeScorer.CurrentActiveForm.BeginInvoke(new Action(() =>
                                                                {
                                                                    // BeginInvoke queues this on the UI thread without
                                                                    // waiting; only F_Event and F_Main forms get the
                                                                    // text, and any other active form is left unchanged.
                                                                    if (C_BridgeScorer.CurrentActiveForm is F_Event thisEvent)
                                                                    {
                                                                        thisEvent.Ss_Progress.Text = "Awaiting Http POST Reply from Bridgewebs";
                                                                        thisEvent.Event_StatusStrip.Update();
                                                                    }
                                                                    else if (C_BridgeScorer.CurrentActiveForm is F_Main thisMain)
                                                                    {
                                                                        thisMain.Ss_Progress.Text = "Awaiting Http POST Reply from Bridgewebs";
                                                                        thisMain.Main_StatusStrip.Update();
                                                                    }
                                                                }));

        C_HistoryLog.Log("C_WebClient.WebSend - Awaiting Http POST Reply");
        // Read the response from the server
        try
        {
            // Blocks until the reply arrives or the timeout expires; HttpWebRequest throws
            // WebException for error status codes, so those go to the catch rather than the non-OK
            // branch.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            C_HistoryLog.Log("C_WebClient.WebSend - Http POST Reply received, Status Code: " + response.StatusCode.ToString());
            C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, $"C_WebClient.WebSend - {tempRemoteRequest.MessageType} RESPONSE Headers", true, false);
            for (int i = 0; i < response.Headers.Count; i++)
                C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "Header Name: " + response.Headers.Keys[i] + ", Value : " + response.Headers[i], false, false);


            Stream streamFromBridgewebs = response.GetResponseStream();
            // Read returns up to BUFFER_SIZE bytes and 0 at end of stream; a 20000-byte body is
            // read as 8192, 8192 and 3616 bytes, giving three appends.
            for (numBytesRead = streamFromBridgewebs.Read(stateBuffer.BufferRead, 0, stateBuffer.BUFFER_SIZE);
                 numBytesRead > 0;
                 numBytesRead = streamFromBridgewebs.Read(stateBuffer.BufferRead, 0, stateBuffer.BUFFER_SIZE))
            {
                stateBuffer.Data.Append(System.Text.Encoding.ASCII.GetString(stateBuffer.BufferRead, 0, numBytesRead));
            }

            streamFromBridgewebs.Close();

            // Get the Event Args ready for the On Request Complete Event
            eArg.Source = "WebSend";
            // Only status 200 yields exactly "OK"; for example 201 gives "Failed with Status Code
            // - Created", which subscribers can tell apart from success.
            eArg.Result = response.StatusCode.ToString() == "OK" ? "OK" : "Failed with Status Code - " + response.StatusCode.ToString();
            eArg.Message = response.StatusDescription;
            eArg.ResponseString = stateBuffer.Data.ToString();

            // Log the response received regardless of the status code
            C_HistoryLog.Log($"C_WebClient.WebSend - {tempRemoteRequest.MessageType} Http POST Response received with Payload of  " + stateBuffer.Data.Length.ToString() + " bytes", false);
            C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, $"{tempRemoteRequest.MessageType} Http POST Response Contents:", false, false);
            C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, eArg.ResponseString, false, false);

            if (response.StatusCode.ToString() == "OK")
            {
                // Success
                C_HistoryLog.Log($"C_WebClient.WebSend - {tempRemoteRequest.MessageType} Request successful");
            }
            else
            {
                C_HistoryLog.Log($"C_WebClient.WebSend - {tempRemoteRequest.MessageType} Request failed with Status Code  {response.StatusCode}", true, false, System.Drawing.Color.Red);
                C_HistoryLog.Log(response.StatusDescription, false, false, System.Drawing.Color.Red);
            }
            response.Close();
        }
        catch (WebException we)
        {
            // A timeout gets its own text so the configured period is reported, e.g. "Time-out
            // period: 20000 msecs".
            if (we.Status == WebExceptionStatus.Timeout)
            {
                eArg.Result = "HttpRequest Timed Out";
                eArg.Source = "WebSend";
                eArg.Message = "Time-out period: " + C_Settings.URLTimeout.ToString() + " msecs";
            }
            else
            {
                eArg.Result = we.HResult.ToString();
                eArg.Source = we.Source;
                eArg.Message = we.Message;
            }
        }
        catch (Exception e)
        {
            eArg.Result = e.HResult.ToString();
            eArg.Source = e.Source;
            eArg.Message = e.Message;
        }

        C_HistoryLog.Log("C_WebClient.WebSend - Raising the Http Request Complete Event");
        // Reached after a full reply or a caught error in the receive stage; subscribers test
        // Result for "OK".
        OnHttpRequest_Complete(eArg);
    }

    /// <summary>
    /// Null-conditional invoke, so nothing happens when no handler is attached; virtual so a
    /// subclass can intercept completions.
    /// </summary>
    protected virtual void OnHttpRequest_Complete(C_WebRequest_CompleteEventArgs e)
    {
        HttpRequest_Complete?.Invoke(this, e);
    }
}

/// <summary>
/// Describes one outgoing request: Data is the already-encoded body, HttpMessageType the verb
/// placed in request.Method.
/// </summary>
public class C_WebRequest
{
    public S_Globals.RemoteRequestType MessageType;
    public string HttpMessageType;
    public string Url;
    public byte[] Data;
    public bool IsOverWrite;
}

/// <summary>
/// Holds the chunk buffer and the accumulated reply text for one WebSend call; BUFFER_SIZE sizes
/// both the byte array and the StringBuilder's starting capacity.
/// </summary>
public class C_WebRequestState
{
    public int BUFFER_SIZE = 8192;
    public byte[] BufferRead;
    public System.Text.StringBuilder Data;

    public C_WebRequestState()
    {
        BufferRead = new byte[BUFFER_SIZE];
        Data = new(BUFFER_SIZE);
    }
}

/// <summary>
/// Result holds "OK", a status or timeout text, or an exception HResult as a string; ResponseString
/// is set only when a reply body was read.
/// </summary>
public class C_WebRequest_CompleteEventArgs : EventArgs
{
    public S_Globals.RemoteRequestType MessageType { get; set; }
    public string Result { get; set; }
    public string ResponseString { get; set; }
    public string Source { get; set; }
    public string Message { get; set; }
    public bool IsOverWrite { get; set; }
}
