/*
 * Sends one HTTP request described by a TRequest through HttpWebRequest and turns the reply into a
 * TResponse that subclasses act on. Execute drives the whole path: it builds the web request from
 * the request's URL, method, accept type, timeout and headers, optionally writes a body, then
 * calls ReadResponseEntry (which calls DeserializeEntry) and hands the result to ProcessResponse.
 * When the server answers with an error status, Execute reads the error body and routes it by
 * status code to either HandleErrorStatus or HandleResponseBody. LastStatusCode, LastError and
 * RequestBody are instance state that Execute writes and that LogRequest and callers read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using CalleTec.Utility.Log;
using CalleTec.Utility.RestAPI;
using Newtonsoft.Json;

namespace Conference.Models
{
    /// <summary>
    /// Subclasses override the virtual steps to change how replies are read, deserialized and acted
    /// on; TResponse needs a parameterless constructor.
    /// </summary>
    internal abstract class RestRequestBase<TRequest, TResponse>
        where TRequest : RequestBase where TResponse : BaseResponseEntry, new()
    {
        /// <summary>
        /// Must be set before Execute runs, which reads its URL, method kind, headers, content type
        /// and payload, and also adds headers to it.
        /// </summary>
        internal TRequest Request;

        /// <summary>
        /// Set from the success response in ReadResponseEntry or from the error response in
        /// Execute; when no HTTP response arrives it keeps its previous value.
        /// </summary>
        protected HttpStatusCode LastStatusCode;

        /// <summary>
        /// Holds the form-encoded or JSON body of the last send so LogRequest can write it; a file
        /// upload or a request without a body leaves it unchanged, so it may still hold an earlier
        /// body.
        /// </summary>
        protected string RequestBody = string.Empty;
        protected Direction SettingKey = (Direction)ConstantTable.Get(2649);
        /// <summary>
        /// Replaced with a RequestError wrapping the exception whenever receiving the reply fails;
        /// a later successful call does not reset it.
        /// </summary>
        protected RequestError LastError = null;

        protected RestRequestBase()
        {
        }

        /// <summary>
        /// Returns the table value when a header cannot be applied and false when sending the body
        /// fails; otherwise the result comes from the response-handling path below.
        /// </summary>
        protected internal virtual bool Execute()
        {
            TResponse response;
            response = default(TResponse);
            // Every path that reaches the final return reassigns this, either from ProcessResponse
            // or in one of the catch blocks.
            bool success = ConstantTable.Get(2357) != 0;
            System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(Request.FullUrl);
            // The enum member's name becomes the HTTP verb text, so Kind members must be spelled
            // as valid method names.
            request.Method = Request.Kind.ToString();
            request.Accept = Request.Accept;
            // The caller's timeout is copied only when its comparison against the table threshold
            // passes; otherwise HttpWebRequest keeps its own default.
            if (!(
            (Request.ReadWriteTimeout > ConstantTable.Get(2365) ? 1 : 0)
            == ConstantTable.Get(2369)
            ))
            {
                request.ReadWriteTimeout = Request.ReadWriteTimeout;
            }

            // The EventHub values are added to the Request's own header collection, so they remain
            // part of Request after the call.
            if (!string.IsNullOrEmpty(Singleton<EventHub>.Instance.authToken)) Request.Headers.Add(StringTable.Get(4969), Singleton<EventHub>.Instance.authToken);
            // This header is defaulted only when the caller did not supply it, whereas the two
            // EventHub headers are added whenever they are non-empty.
            if (!Request.Headers.ContainsKey(StringTable.Get(4007))) Request.Headers.Add(StringTable.Get(4007), StringTable.Get(4980));
            if (!string.IsNullOrEmpty(Singleton<EventHub>.Instance.requestPath)) Request.Headers.Add(StringTable.Get(4991), Singleton<EventHub>.Instance.requestPath);

            System.Exception error;
            // HttpWebRequest rejects restricted headers set through this indexer, and such an
            // exception lands in the catch below.
            foreach (System.Collections.Generic.KeyValuePair<string, string> header in Request.Headers)
            {
                try
                {
                    request.Headers[header.Key] = header.Value;
                }
                catch (System.Exception headerError)
                {
                    error = headerError;
                    string format = StringTable.Get(5022);
                    object[] args = new object[ConstantTable.Get(2373)];
                    args[ConstantTable.Get(2377)] = header.Key;
                    // The header value is masked in the log; only the key and the exception text
                    // are written.
                    args[ConstantTable.Get(2381)] = "***";
                    args[ConstantTable.Get(2385)] = error.ToString();
                    CalleTec.Utility.Log.AppLog.Error(format, args);
                    // The first header that fails stops Execute before anything is sent.
                    return ConstantTable.Get(2389) != 0;
                }
            }

            try
            {
                // The method kind is tested against table values to decide whether a body is
                // written at all; when no body is written, content type, length and stream are
                // left untouched.
                if (
                ((byte)((int)Request.Kind
                == ConstantTable.Get(2393)
                ? ConstantTable.Get(2405) : (((int)Request.Kind
                == ConstantTable.Get(2397) ? 1 : 0)
                == ConstantTable.Get(2401) ? 1 : 0)
                ) == 0))
                {
                    // The content type decides how Payload is encoded; the branches are checked in
                    // order and at most one runs.
                    request.ContentType = Request.ContentType;
                    byte[] bodyBytes = null;
                    if (!(
                    (Request.ContentType
                    == StringTable.Get(1023) ? 1 : 0)
                    == ConstantTable.Get(2409)
                    ))
                    {
                        // Form-style encoding of Payload through UrlBuilder, kept in RequestBody
                        // for later logging.
                        RequestBody = UrlBuilder.Build(Request.Payload, ConstantTable.Get(2413) != 0);
                        bodyBytes = System.Text.Encoding.UTF8.GetBytes(RequestBody);
                    }
                    else if (!(
                    (Request.ContentType
                    == StringTable.Get(990) ? 1 : 0)
                    == ConstantTable.Get(2417)
                    ))
                    {
                        // Depending on the payload count against the table threshold, Payload is
                        // either serialized to JSON or the body is left empty; in both cases the
                        // bytes are UTF-8.
                        if (!(
                        (Request.Payload.Count
                        > ConstantTable.Get(2421) ? 1 : 0)
                        == ConstantTable.Get(2425)
                        ))
                            RequestBody = Newtonsoft.Json.JsonConvert.SerializeObject(Request.Payload, (Newtonsoft.Json.Formatting)ConstantTable.Get(2429));
                        else
                            RequestBody = string.Empty;
                        bodyBytes = System.Text.Encoding.UTF8.GetBytes(RequestBody);
                    }
                    else if (!(
                    (Request.ContentType
                    == StringTable.Get(5131) ? 1 : 0)
                    == ConstantTable.Get(2433)
                    ))
                    {
                        // Payload must hold a file path under a fixed key; the whole file is read
                        // into memory and sent as the body.
                        System.IO.FileStream fileStream = new System.IO.FileStream((string)Request.Payload[StringTable.Get(5170)], (System.IO.FileMode)ConstantTable.Get(2437));
                        byte[] fileBytes = new byte[fileStream.Length];
                        fileStream.Read(fileBytes, ConstantTable.Get(2441), (int)fileStream.Length);
                        fileStream.Close();
                        bodyBytes = fileBytes;
                    }

                    request.ContentLength = bodyBytes.Length;
                    // ServicePoint is shared by requests to the same host, so this setting also
                    // affects them.
                    request.ServicePoint.Expect100Continue = ConstantTable.Get(2445) != 0;
                    // GetRequestStream opens the connection, so network failures while sending
                    // surface here and are caught below.
                    System.IO.Stream requestStream = request.GetRequestStream();
                    requestStream.Write(bodyBytes, ConstantTable.Get(2449), bodyBytes.Length);
                    requestStream.Close();
                }
            }
            catch (System.Exception sendError)
            {
                error = sendError;
                CalleTec.Utility.Log.AppLog.Error(error.ToString());
                return false;
            }

            try
            {
                // GetResponse inside ReadResponseEntry throws a WebException for error HTTP
                // statuses, which sends control to the handler below instead of to
                // ProcessResponse.
                response = ReadResponseEntry(request);
                success = ProcessResponse(response);
            }
            catch (System.Net.WebException webError)
            {
                success = ConstantTable.Get(2453) != 0;
                LastError = new RequestError(webError);
                System.Net.WebResponse webResponse = webError.Response;
                try
                {
                    System.Net.HttpWebResponse errorResponse = webResponse as System.Net.HttpWebResponse;
                    if (errorResponse != null)
                    {
                        string body = string.Empty;
                        System.IO.Stream responseStream = webResponse.GetResponseStream();
                        try
                        {
                            System.IO.StreamReader reader = new System.IO.StreamReader(responseStream);
                            try
                            {
                                // Lower-casing here means both error handlers always see
                                // lower-case text; a read failure leaves the body empty instead of
                                // aborting the error handling.
                                body = reader.ReadToEnd().ToLower();
                            }
                            catch
                            {
                                body = string.Empty;
                            }

                            LogRequest(errorResponse.StatusCode, request.Method, Request.FullUrl);
                        }
                        finally
                        {
                            if (responseStream != null) responseStream.Dispose();
                        }

                        bool retry = ConstantTable.Get(2457) != 0;
                        LastStatusCode = errorResponse.StatusCode;
                        HttpStatusCode statusCode = errorResponse.StatusCode;
                        // One table-chosen status is handled as an empty reply: ProcessResponse
                        // receives the default TResponse, and the request is then aborted.
                        if ((int)statusCode == ConstantTable.Get(2461))
                        {
                            success = ProcessResponse(default(TResponse));
                            request.Abort();
                        }
                        else
                        {
                            bool storeState;
                            // Statuses are taken as offsets from a table base. Offsets 0, 1 and 4,
                            // plus one further table-chosen status, go to HandleErrorStatus.
                            // Offsets 2 and 3 and every other status go to HandleResponseBody. For
                            // example, a status equal to base plus 4 hits case 4 and sets
                            // storeState.
                            switch ((int)statusCode - ConstantTable.Get(2465))
                            {
                                case 0:
                                case 1:
                                case 4:
                                    storeState = true;
                                    break;

                                case 2:
                                case 3:
                                    storeState = false;
                                    break;

                                default:
                                    storeState = (int)statusCode == ConstantTable.Get(2469);
                                    break;
                            }

                            if (storeState)
                            {
                                HandleErrorStatus(body, errorResponse.StatusCode);
                                success = ConstantTable.Get(2473) != 0;
                            }
                            else
                            {
                                HandleResponseBody(body, out retry);
                                success = ConstantTable.Get(2477) != 0;
                            }
                        }
                    }
                    else
                    {
                        // No HTTP response arrived, as with a name-resolution failure or a
                        // timeout, so only the WebException status and message are logged and
                        // success keeps the value set at the start of this handler.
                        string format = StringTable.Get(5179);
                        object[] args = new object[ConstantTable.Get(2481)];
                        args[ConstantTable.Get(2485)] = GetType().Name;
                        args[ConstantTable.Get(2489)] = Request.ResourcePath;
                        args[ConstantTable.Get(2493)] = webError.Status;
                        args[ConstantTable.Get(2497)] = webError.Message;
                        AppLog.Error(format, args);
                    }
                }
                finally
                {
                    // Disposed even if reading or handling the error response throws.
                    if (webResponse != null) webResponse.Dispose();
                }
            }
            catch (System.Exception receiveError)
            {
                // Any other failure, including malformed JSON from DeserializeEntry or an
                // exception thrown by ProcessResponse, is logged and recorded in LastError.
                error = receiveError;
                success = ConstantTable.Get(2501) != 0;
                LastError = new RequestError(error);
                CalleTec.Utility.Log.AppLog.Error(error.ToString());
            }

            return success;
        }

        /// <summary>
        /// Records and logs the status before deciding whether to parse; when comparison with a
        /// table-chosen status skips parsing, the default TResponse is returned. The using block
        /// disposes the response after DeserializeEntry has read it.
        /// </summary>
        protected virtual TResponse ReadResponseEntry(HttpWebRequest request)
        {
            TResponse entry;
            entry = default(TResponse);
            using (System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse())
            {
                LastStatusCode = response.StatusCode;
                LogRequest(LastStatusCode, request.Method, Request.FullUrl);
                if (!(
                ((int)LastStatusCode == ConstantTable.Get(2505) ? 1 : 0)
                == ConstantTable.Get(2509)
                ))
                {
                    entry = DeserializeEntry(response);
                }
            }

            return entry;
        }

        /// <summary>
        /// Reads the whole stream as text and parses it with Json.NET; malformed content throws up
        /// to Execute's general catch.
        /// </summary>
        protected virtual TResponse DeserializeEntry(HttpWebResponse response)
        {
            TResponse entry;
            entry = default(TResponse);
            using (System.IO.Stream stream = response.GetResponseStream())
            {
                string content = string.Empty;
                StreamReader reader = new StreamReader(stream);
                content = reader.ReadToEnd();
                entry = Newtonsoft.Json.JsonConvert.DeserializeObject<TResponse>(content);
            }

            return entry;
        }

        /// <summary>
        /// The base version ignores the entry and returns a fixed table value. It can receive the
        /// default TResponse, both when ReadResponseEntry skips parsing and for the special status
        /// in Execute.
        /// </summary>
        protected virtual bool ProcessResponse(TResponse entry)
        {
            return ConstantTable.Get(2517) != 0;
        }

        /// <summary>
        /// Whether the body is empty chooses the branch: one branch logs a fixed message and
        /// returns early, and the other logs the body and sets retry again from the table.
        /// </summary>
        protected virtual bool HandleResponseBody(string body, out bool retry)
        {
            bool result = ConstantTable.Get(2521) != 0;
            retry = ConstantTable.Get(2525) != 0;
            if (!(
            (string.IsNullOrEmpty(body)
            ? 1 : 0)
            == ConstantTable.Get(2529)
            ))
            {
                CalleTec.Utility.Log.AppLog.Info(StringTable.Get(5300));
                return ConstantTable.Get(2533) != 0;
            }
            else
            {
                string format = StringTable.Get(5401);
                object[] args = new object[ConstantTable.Get(2537)];
                args[ConstantTable.Get(2541)] = body;
                CalleTec.Utility.Log.AppLog.Info(format, args);
                retry = ConstantTable.Get(2545) != 0;
                return result;
            }
        }

        /// <summary>
        /// Besides logging, this raises the status change on the shared EventHub so listeners
        /// outside this request see it; the body arrives already lower-cased from Execute.
        /// </summary>
        protected virtual void HandleErrorStatus(string body, System.Net.HttpStatusCode statusCode)
        {
            string format = StringTable.Get(5496);
            object[] args = new object[ConstantTable.Get(2549)];
            args[ConstantTable.Get(2553)] = statusCode;
            args[ConstantTable.Get(2557)] = body;
            CalleTec.Utility.Log.AppLog.Info(format, args);
            Singleton<EventHub>.Instance.RaiseStatusChanged(statusCode, body);
        }

        /// <summary>
        /// Splits the URL on a table-chosen character to pick out the query part, then logs the URL
        /// with one of two outcome texts. For any status other than one table-chosen code, it also
        /// logs the status, method, query and RequestBody.
        /// </summary>
        protected virtual void LogRequest(HttpStatusCode statusCode, string method, string url)
        {
            string query = string.Empty;
            string[] parts;
            char[] separators = new char[ConstantTable.Get(2561)];
            separators[ConstantTable.Get(2565)] = (char)ConstantTable.Get(2569);
            parts = url.Split(separators);
            if (!(
            (parts.Length
            > ConstantTable.Get(2573) ? 1 : 0)
            == ConstantTable.Get(2577)
            ))
            {
                // Used only by the detailed logging below; stays empty when the URL does not split
                // into enough parts.
                query = parts[ConstantTable.Get(2581)];
            }

            object[] args = new object[ConstantTable.Get(2585)];
            args[ConstantTable.Get(2589)] = url;
            args[ConstantTable.Get(2593)] = (int)statusCode == ConstantTable.Get(2597) ? StringTable.Get(5601) : StringTable.Get(5590);
            CalleTec.Utility.Log.AppLog.Info(StringTable.Get(5571), args);
            if (!(
            (int)statusCode
            == ConstantTable.Get(2601)
            ))
            {
                args = new object[ConstantTable.Get(2605)];
                args[ConstantTable.Get(2609)] = statusCode;
                args[ConstantTable.Get(2613)] = method;
                CalleTec.Utility.Log.AppLog.Info(StringTable.Get(5616), args);
                if (!(
                (System.Linq.Enumerable.Count<System.Char>(query)
                > ConstantTable.Get(2617) ? 1 : 0)
                == ConstantTable.Get(2621)
                ))
                {
                    args = new object[ConstantTable.Get(2625)];
                    args[ConstantTable.Get(2629)] = query;
                    CalleTec.Utility.Log.AppLog.Debug(StringTable.Get(5677), args);
                }

                // RequestBody comes from this instance's last send, so after a file upload or a
                // request without a body it may be empty or stale.
                if (!(
                (System.Linq.Enumerable.Count<System.Char>(RequestBody)
                > ConstantTable.Get(2633) ? 1 : 0)
                == ConstantTable.Get(2637)
                ))
                {
                    args = new object[ConstantTable.Get(2641)];
                    args[ConstantTable.Get(2645)] = RequestBody;
                    CalleTec.Utility.Log.AppLog.Debug(StringTable.Get(5677), args);
                }
            }
        }
    }
}
