/*
 * Sends GET, DELETE and POST requests through one HttpClient that all instances share. When the
 * HtmlMsg log level is enabled it logs headers and payloads, and it reports failures to the user
 * in message boxes. The Send methods return the HttpResponseMessage, or null after a timeout or
 * any exception. The Receive methods take that response, turn null into an empty string, require a
 * success status and return the body text. Most Send methods rewrite the shared client's
 * DefaultRequestHeaders, so each request carries whatever headers were last set. Each instance's
 * token source limits a request to C_Settings.URLTimeout milliseconds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.Encodings.Web;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Web;
using HttpUtility = System.Web.HttpUtility;

namespace Bridge_Scorer
{
    class C_HttpClient
    {
        /// <summary>
        /// Static, so default headers set during one instance's request apply to every later
        /// request from any instance until they are cleared again.
        /// </summary>
        public static System.Net.Http.HttpClient HttpClient = new System.Net.Http.HttpClient();
        /// <summary>
        /// Each Send method calls CancelAfter on this source before sending. The token taken from
        /// it is passed to the request and is what the catch blocks test to tell a timeout from
        /// other failures.
        /// </summary>
        public CancellationTokenSource CnxTokenSrce = new System.Threading.CancellationTokenSource();
        public string Response = string.Empty;
        public CancellationToken CnxToken;
        /// <summary>
        /// Built by the string and byte-array POST overloads just before sending, and kept on the
        /// instance afterwards.
        /// </summary>
        private System.Net.Http.MultipartFormDataContent? Content;

        /// <summary>
        /// Media type values suitable for an Accept header. The POST overloads add whatever
        /// ContentType the caller passes in.
        /// </summary>
        private System.Net.Http.Headers.MediaTypeWithQualityHeaderValue ContentTypeXML = new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/xml");
        private System.Net.Http.Headers.MediaTypeWithQualityHeaderValue ContentTypeJSON = new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json");

        public void LogHttpHeaders(string Title, System.Net.Http.Headers.HttpHeaders Headers)
        {
            // The title and header lines both go through the HtmlMsg level, so nothing is written
            // here unless that level is enabled in the settings.
            C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_Event.LogHttpHeaders - " + Title);

            foreach (KeyValuePair<string, IEnumerable<string>> header in Headers)
            {
                // Authorization values are replaced with asterisks so credentials never reach the
                // log. Headers with several values are joined with spaces.
                string val = string.Equals(header.Key, "Authorization", StringComparison.OrdinalIgnoreCase) ? "********" : string.Join(" ", header.Value);
                // Header lines are logged without a timestamp, so only the title entry shows the
                // time.
                C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "Http Header: " + header.Key + " Value: " + val, false, false, Color.Empty);
            }
        }

        // Receive a Http Response
        public async Task<string> ReceiveHttpResponse(System.Net.Http.HttpResponseMessage Response, S_Globals.RemoteRequestType RequestType)
        {
            // Contents stays empty unless the body is actually read, so a failed status check or a
            // failed read returns an empty string to the caller.
            string Contents = string.Empty;

            // A null response is what the Send methods return after a failure they have already
            // reported. It gives an empty result here with no second message.
            if (Response == null)
            {
                return string.Empty;
            }

            // EnsureSuccessStatusCode throws for any non-2xx status, so a 401 or 500 lands in the
            // catch block before the body is read.
            try
            {
                // Check Response Status Code
                Response.EnsureSuccessStatusCode();
                C_HistoryLog.Log( $"C_HttpClient.ReceiveHttpResponse - Response Status Code: {(int)Response.StatusCode} {Response.ReasonPhrase}");

                // Log Response Headers
                LogHttpHeaders("'Membership' Http Response Headers:", Response.Headers);

                // Read Response Message Content
                Contents = await Response.Content.ReadAsStringAsync();

                // Log Response Message
                C_HistoryLog.Log( $"C_HttpClient.ReceiveHttpResponse - Received Http Response with Payload of {Contents.Length} characters");
                C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.ReceiveHttpResponse - PayLoad:");
                C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, Contents, false, false, Color.Empty);
            }
            catch (Exception ex)
            {
                // Finds the main form by its name in the open-forms collection. The catch block
                // clears that form's progress text and uses it as the owner of the warning dialog.
                F_Main MainForm = Application.OpenForms["F_Main"] as F_Main;
                MainForm.Ss_Progress.Text = "";
                MainForm.Main_StatusStrip.Update();

                // The request name shown in the log and dialog comes from indexing
                // S_Globals.RemoteRequestName with RequestType's integer value.
                C_HistoryLog.Log("C_HttpClient.ReceiveHttpResponse - Error receiving '" + S_Globals.RemoteRequestName[(int)RequestType] + "' POST Response", false, false, Color.Red);
                C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                using (CenterWinDialog cwd = new CenterWinDialog(MainForm))
                {
                    MessageBox.Show(MainForm, 
                        "Error receiving '" + S_Globals.RemoteRequestName[(int)RequestType] + "'  Http Response" + Environment.NewLine + Environment.NewLine + 
                        "Error Description:" + Environment.NewLine + ex.Message,
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return Contents;
        }

        // ReceivePost Response
        public async Task<string> ReceivePOSTResponse(System.Net.Http.HttpResponseMessage Response, string RequestName)
        {
            // Follows the same flow as ReceiveHttpResponse, but uses a caller-supplied request
            // name and clears the progress strip on the event form rather than the main form.
            string Contents = string.Empty;

            if (Response == null)
            {
                return string.Empty;
            }

            try
            {
                // Check Response Status Code
                Response.EnsureSuccessStatusCode();
                // Reached only for a 2xx status, because EnsureSuccessStatusCode has already
                // thrown for anything else.
                C_HistoryLog.Log($"C_HttpClient.ReceivePOSTResponse - Http POST Response received, Status Code: {(int)Response.StatusCode} {Response.ReasonPhrase}");

                // Log Response Headers
                LogHttpHeaders("'" + RequestName + "' Http POST Response Headers:", Response.Headers);

                // Read Response Message Content
                Contents = await Response.Content.ReadAsStringAsync();

                // Log Response Content 
                C_HistoryLog.Log( $"C_HttpClient.ReceivePOSTResponse - {RequestName} Http POST Response received with Payload of {Contents.Length} bytes");
                C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.ReceivePOSTResponse - PayLoad:");
                C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, Contents, false, false, Color.Empty);
            }
            catch (Exception ex)
            {
                // Clear ProgressStrip
                if (C_BridgeScorer.CurrentActiveForm is F_Event EventForm)
                {
                    // Done only when the active form is an F_Event. If another form is active, its
                    // status strip is left as it is.
                    EventForm.Ss_Progress.Text = "";
                    EventForm.Event_StatusStrip.Update();
                }

                C_HistoryLog.Log("C_HttpClient.ReceivePOSTResponse - Error sending Http POST Request '" + RequestName + "'", false, false, Color.Red);
                C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                // The dialog is centred on, and owned by, whichever form is active when the
                // failure occurs.
                using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                {
                    MessageBox.Show(C_BridgeScorer.CurrentActiveForm, 
                        $"Error sending Http POST Request '{RequestName}'" + Environment.NewLine + Environment.NewLine + ex.Message,
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return Contents;
        }

        // Http GET Request
        public async Task<System.Net.Http.HttpResponseMessage> SendGetRequest(S_Globals.RemoteRequestType RequestType, string URL, string AuthorizationCode)
        {
            // Stays null if anything throws, so callers should pass the result to a Receive
            // method, which turns null into an empty string.
            System.Net.Http.HttpResponseMessage Response = null;

            try
            {
                // Clearing first removes any Accept or Authorization header left on the shared
                // client by an earlier request.
                HttpClient.DefaultRequestHeaders.Clear();
                // Uses the Basic scheme with AuthorizationCode exactly as given. No encoding is
                // applied here.
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + AuthorizationCode);

                // Arms the timeout before the send. The token read afterwards is the one passed to
                // the request, so a cancellation after URLTimeout milliseconds aborts it.
                CnxTokenSrce.CancelAfter(C_Settings.URLTimeout);
                CnxToken = CnxTokenSrce.Token;

                // Log Request
                C_HistoryLog.Log("C_HttpClient.SendGet Request - Sending '" + S_Globals.RemoteRequestName[(int)RequestType] + "' Http Request to " + URL);

                // Log Request Headers
                LogHttpHeaders("C_HttpClient.SendGetRequest - Request Headers:", HttpClient.DefaultRequestHeaders);

                // send request
                if (RequestType == S_Globals.RemoteRequestType.EBUDeleteSession)
                {
                    // Only the EBUDeleteSession request type is sent as an HTTP DELETE. Every
                    // other type is a GET to the same URL.
                    Response = await HttpClient.DeleteAsync(URL, CnxToken);
                }
                else
                {
                    Response = await HttpClient.GetAsync(URL, CnxToken);
                }

                // Log Response
                if ((C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.HtmlMsg) == C_HistoryLog.LogLevel.HtmlMsg)
                {
                    // With HtmlMsg logging on, the body is read here only to log it. The same
                    // response object is still returned for the caller to read.
                    string responseBody = await Response.Content.ReadAsStringAsync();
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, $"C_HttpClient.SendGetRequest - Response Status Code: {Response.StatusCode}");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.SendGetRequest - Response Content:");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, responseBody);
                }
            }
            catch (Exception ex)
            {
                // Clears the progress text only when the active form is the main form.
                if (C_BridgeScorer.CurrentActiveForm is F_Main MainForm)
                {
                    MainForm.Ss_Progress.Text = "";
                    MainForm.Main_StatusStrip.Update();
                }

                // A cancelled token is taken to mean URLTimeout elapsed. For example, with
                // URLTimeout at 10000 the log reads "timed out after 10000 msecs" and the user
                // gets the timeout dialog instead of the generic one.
                if ( CnxToken.IsCancellationRequested )
                {
                    C_HistoryLog.Log($"C_HttpClient.SendGetRequest - '{S_Globals.RemoteRequestName[(int)RequestType]}' Http Request to {URL} timed out after {C_Settings.URLTimeout} msecs", false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(C_BridgeScorer.CurrentActiveForm,
                            $"Communication with the EBU " +
                            $"timed out after {C_Settings.URLTimeout} msecs\n\n" +
                            $"Check the availability of the EBU's website {URL}" +
                            Environment.NewLine + "You can continue as normal",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // Any other exception, such as a failed connection or name lookup, gets the
                    // generic message telling the user to check the Internet connection.
                    C_HistoryLog.Log("C_HttpClient.SendGetRequest - Error sending '" + S_Globals.RemoteRequestName[(int)RequestType] + "' Http Request to " + URL, false, false, Color.Red);
                    C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(C_BridgeScorer.CurrentActiveForm,
                            "Unable to communicate with the EBU" +
                            Environment.NewLine + Environment.NewLine +
                            "Check your Internet Connection" +
                            Environment.NewLine + "You can continue as normal",
                            "Bridge Gem (" + S_Globals.VersionNumber + ")",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Every failure path ends with null, whatever the send had assigned before the
                // exception.
                Response = null;
            }

            // A non-success status does not throw in this method. It is returned as it is, and the
            // Receive method's EnsureSuccessStatusCode rejects it later.
            return Response;
        }

        // Http POST Request - PayLoad is url-encoded
        public async Task<System.Net.Http.HttpResponseMessage> SendPOSTRequest(string URL, System.Net.Http.FormUrlEncodedContent PayLoad, S_Globals.RemoteRequestType RequestType)
        {
            System.Net.Http.HttpResponseMessage Response = null;

            try
            {
                // Unlike the other Send methods, this overload does not touch
                // DefaultRequestHeaders, so any Authorization or Accept header left on the shared
                // client by an earlier request is sent with this one.
                CnxTokenSrce.CancelAfter(C_Settings.URLTimeout);
                CnxToken = CnxTokenSrce.Token;

                // Log Request
                C_HistoryLog.Log($"C_HttpClient.SendPOSTRequest(1) - Http POST Request with Payload of {PayLoad.Headers.ContentLength} bytes");

                if ((C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.HtmlMsg) == C_HistoryLog.LogLevel.HtmlMsg)
                {
                    // The logging branch reads the payload text for the log before posting. Both
                    // branches send the same content to the same URL with the same token.
                    string str = await PayLoad.ReadAsStringAsync();
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.SendPOSTRequest(1) - PayLoad:");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, str, false, false, Color.Empty);

                    // Log Response
                    Response = await HttpClient.PostAsync(URL, PayLoad, CnxToken);
                    string responseBody = await Response.Content.ReadAsStringAsync();
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, $"C_HttpClient.SendPOSTRequest(1) - Response Status Code: {Response.StatusCode}");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.SendPOSTRequest(1) - Response Content:");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, responseBody);
                }
                else
                {
                    Response = await HttpClient.PostAsync(URL, PayLoad, CnxToken);
                }
            }
            catch (Exception ex)
            {
                // Only an F_Event's progress strip is cleared. Other active forms are left as they
                // are.
                if (C_BridgeScorer.CurrentActiveForm is F_Event EventForm)
                {
                    EventForm.Ss_Progress.Text = "";
                    EventForm.Event_StatusStrip.Update();
                }

                // Timeout and other failures get separate log lines and dialogs, and both dialogs
                // tell the user to try the upload again later.
                if (CnxToken.IsCancellationRequested)
                {
                    C_HistoryLog.Log( $"C_HttpClient.SendPOSTRequest(1) - '{S_Globals.RemoteRequestName[(int)RequestType]}' Http POST Request to {URL} timed out after {C_Settings.URLTimeout} msecs", 
                        false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(
                        C_BridgeScorer.CurrentActiveForm,
                        $"Communication with Bridgewebs " +
                        $"timed out after {C_Settings.URLTimeout} msecs\n\n" +
                        $"Check the availability of the Bridgeweb's website {URL}" +
                         Environment.NewLine + Environment.NewLine +
                        $"Try to upload results again later",
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    C_HistoryLog.Log("C_HttpClient.SendPOSTRequest(1) - Error sending '" + S_Globals.RemoteRequestName[(int)RequestType] + "' Http POST Request to " + URL, false, false, Color.Red);
                    C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(
                        C_BridgeScorer.CurrentActiveForm,
                        "Unable to communicate with Bridgewebs" +
                        Environment.NewLine + Environment.NewLine +
                        "Check your Internet Connection" +
                        Environment.NewLine + Environment.NewLine +
                        "Try to upload results again later",
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Null signals failure to the caller, which has already been told through the
                // dialog above.
                Response = null;
            }

            return Response;
        }

        // Http POST Request - sent as a string
        public async Task<System.Net.Http.HttpResponseMessage> SendPOSTRequest(string URL, string PayLoad, System.Net.Http.Headers.MediaTypeWithQualityHeaderValue ContentType, string AuthorizationCode, S_Globals.RemoteRequestType RequestType)
        {
            System.Net.Http.HttpResponseMessage Response = null;

            try
            {
                // Resets the shared headers and then adds Authorization. Accept is added below
                // only when there is a payload, so an empty-payload POST carries only
                // Authorization.
                HttpClient.DefaultRequestHeaders.Clear();
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + AuthorizationCode);

                // A null or empty PayLoad skips building Content, and the request is later posted
                // with no body.
                if (!string.IsNullOrEmpty(PayLoad))
                {
                    HttpClient.DefaultRequestHeaders.Accept.Add(ContentType);

                    // Builds a multipart body with two text parts: one named "file" holding the
                    // literal text "myfile", and one named "data" holding the payload.
                    Content = new System.Net.Http.MultipartFormDataContent();
                    Content.Add(new System.Net.Http.StringContent("myfile"), "file");
                    Content.Add(new System.Net.Http.StringContent(PayLoad), "data");
                }

                CnxTokenSrce.CancelAfter(C_Settings.URLTimeout);
                CnxToken = CnxTokenSrce.Token;

                // Log Request
                C_HistoryLog.Log($"C_HttpClient.SendPOSTRequest(2) - Sending '{S_Globals.RemoteRequestName[(int)RequestType]}' Http POST Request to {URL} with Payload of {PayLoad?.Length ?? 0} characters");
                if ((C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.HtmlMsg) == C_HistoryLog.LogLevel.HtmlMsg)
                {
                    LogHttpHeaders("C_HttpClient.SendPOSTRequest(2) - Request Headers:", HttpClient.DefaultRequestHeaders);
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.SendPOSTRequest(2) - PayLoad:");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, PayLoad, false, false, Color.Empty);
                }

                // Send POST request
                if (string.IsNullOrEmpty(PayLoad))
                {
                    // A null or empty payload posts no content at all. Otherwise the multipart
                    // Content built above is sent.
                    Response = await HttpClient.PostAsync(URL, null, CnxToken);
                }
                else
                {
                    Response = await HttpClient.PostAsync(URL, Content, CnxToken);
                }

                // Log Response
                if ((C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.HtmlMsg) == C_HistoryLog.LogLevel.HtmlMsg)
                {
                    // Reads the response body only for the log. Status checking is left to the
                    // Receive method.
                    string responseBody = await Response.Content.ReadAsStringAsync();
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, $"C_HttpClient.SendPOSTRequest(2) - Response Status Code: {Response.StatusCode}");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.SendPOSTRequest(2) - Response Content:");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, responseBody, false, false, Color.Empty);
                }
            }
            catch (Exception ex)
            {
                // Same error handling as the other POST overloads: clear the event form's progress
                // strip, then report either a timeout or a general failure.
                if (C_BridgeScorer.CurrentActiveForm is F_Event EventForm)
                {
                    EventForm.Ss_Progress.Text = "";
                    EventForm.Event_StatusStrip.Update();
                }

                // Again a cancelled token is read as a timeout after URLTimeout milliseconds, and
                // any other exception is reported as a connection failure.
                if (CnxToken.IsCancellationRequested)
                {
                    C_HistoryLog.Log($"C_HttpClient.SendPOSTRequest(2) - '{S_Globals.RemoteRequestName[(int)RequestType]}' Http POST Request to {URL} timed out after {C_Settings.URLTimeout} msecs", false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(
                        C_BridgeScorer.CurrentActiveForm,
                        $"Communication with EBU " +
                        $"timed out after {C_Settings.URLTimeout} msecs\n\n" +
                        $"Check the availability of the EBU's website {URL}" +
                         Environment.NewLine + "Try to upload results later",
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    C_HistoryLog.Log("C_HttpClient.SendPOSTRequest(2) - Error sending '" + S_Globals.RemoteRequestName[(int)RequestType] + "' Http POST Request to " + URL, false, false, Color.Red);
                    C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(
                        C_BridgeScorer.CurrentActiveForm, 
                        "Unable to communicate with the EBU" +
                        Environment.NewLine + Environment.NewLine +
                        "Check your Internet Connection" +
                        Environment.NewLine + Environment.NewLine +
                        "Try to upload results later",
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Null tells the caller the request failed and has already been reported.
                Response = null;
            }

            return Response;
        }

        // Http POST Request 
        public async Task<System.Net.Http.HttpResponseMessage> SendPOSTRequest(string URL, byte[] PayLoad, System.Net.Http.Headers.MediaTypeWithQualityHeaderValue ContentType, string AuthorizationCode, S_Globals.RemoteRequestType RequestType)
        {
            System.Net.Http.HttpResponseMessage Response = null;

            try
            {
                HttpClient.DefaultRequestHeaders.Clear();
                HttpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + AuthorizationCode);

                // Accept is always added in this overload, because it always sends a body.
                HttpClient.DefaultRequestHeaders.Accept.Add(ContentType);

                // Uses the same "file" text part as the string overload, plus the bytes as a file
                // part named "myfile" with the file name USEBIO.xml.
                Content = new System.Net.Http.MultipartFormDataContent();
                Content.Add(new System.Net.Http.StringContent("myfile"), "file");
                // A null PayLoad makes ByteArrayContent throw ArgumentNullException. The catch
                // block then reports it as a communication failure and returns null.
                Content.Add(new System.Net.Http.ByteArrayContent(PayLoad), "myfile", "USEBIO.xml");

                CnxTokenSrce.CancelAfter(C_Settings.URLTimeout);
                CnxToken = CnxTokenSrce.Token;

                // Log Request
                C_HistoryLog.Log($"C_HttpClient.SendPOSTRequest(3) - Sending '{S_Globals.RemoteRequestName[(int)RequestType]}' Http POST Request to {URL} with Payload of {PayLoad.Length} characters");
                if ((C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.HtmlMsg) == C_HistoryLog.LogLevel.HtmlMsg)
                {
                    LogHttpHeaders("C_HttpClient.SendPOSTRequest(3) - Request Headers:", HttpClient.DefaultRequestHeaders);
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.SendPOSTRequest(3) - PayLoad:");
                    // The bytes are decoded as UTF-8 only for the log. The bytes actually sent are
                    // not changed.
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, Encoding.UTF8.GetString(PayLoad), false, false, Color.Empty);

                }

                // Send POST request
                Response = await HttpClient.PostAsync(URL, Content, CnxToken);

                // Log Response
                if ((C_Settings.HistoryLogLevel & C_HistoryLog.LogLevel.HtmlMsg) == C_HistoryLog.LogLevel.HtmlMsg)
                {
                    // As in the other overloads, the body is read only when HtmlMsg logging is on,
                    // and the response is returned unchecked.
                    string responseBody = await Response.Content.ReadAsStringAsync();
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, $"C_HttpClient.SendPOSTRequest(3) - Response Status Code: {Response.StatusCode}");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, "C_HttpClient.SendPOSTRequest(3) - Response Content:");
                    C_HistoryLog.Log(C_HistoryLog.LogLevel.HtmlMsg, responseBody);
                }
            }
            catch (Exception ex)
            {
                if (C_BridgeScorer.CurrentActiveForm is F_Event EventForm)
                {
                    EventForm.Ss_Progress.Text = "";
                    EventForm.Event_StatusStrip.Update();
                }

                // A cancelled token is reported as a URLTimeout timeout. Any other exception goes
                // to the generic EBU connection dialog below.
                if (CnxToken.IsCancellationRequested)
                {
                    C_HistoryLog.Log($"C_HttpClient.SendPOSTRequest(3) - '{S_Globals.RemoteRequestName[(int)RequestType]}' Http POST Request to {URL} timed out after {C_Settings.URLTimeout} msecs", false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(
                        C_BridgeScorer.CurrentActiveForm,
                        $"Communication with EBU " +
                        $"timed out after {C_Settings.URLTimeout} msecs\n\n" +
                        $"Check the availability of the EBU's website {URL}" +
                        Environment.NewLine + Environment.NewLine + 
                        $"Try to upload results again later",
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    C_HistoryLog.Log("C_HttpClient.SendPOSTRequest(3) - Error receiving '" + S_Globals.RemoteRequestName[(int)RequestType] + "' Http POST Request from " + URL, false, false, Color.Red);
                    C_HistoryLog.Log(ex.Message, false, false, Color.Red);
                    using (CenterWinDialog cwd = new CenterWinDialog(C_BridgeScorer.CurrentActiveForm))
                    {
                        MessageBox.Show(
                        C_BridgeScorer.CurrentActiveForm,
                        "Unable to communicate with the EBU" +
                        Environment.NewLine + Environment.NewLine +
                        "Check your Internet Connection" + 
                        Environment.NewLine + Environment.NewLine +                        
                        "Try to upload results again later",
                        "Bridge Gem (" + S_Globals.VersionNumber + ")",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

                // Null tells the caller the request failed and has already been reported.
                Response = null;
            }

            return Response;
        }
    }
}
