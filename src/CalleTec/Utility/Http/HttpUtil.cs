/*
 * Posts a JSON string as a UTF-8 body and returns true with the response text in the out
 * parameter. Error status codes surface as WebException. In that case the method returns false,
 * and the out value is the lowercased error body if the server sent one. Only WebException is
 * caught, so other exceptions reach the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace CalleTec.Utility.Http
{
    public class HttpUtil
    {
        public HttpUtil()
        {
        }
        /// <summary>
        /// JSON POST 전송하고 Body를 리턴받는 메서드
        /// </summary>
        public static bool HttpPostRequest(string strUri, string jsonData, out string responseData)
        {
            // Assigned first so the out parameter holds a value on every return path, including a
            // WebException that carries no response.
            responseData = string.Empty;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUri);
                request.Accept = "application/json";
                request.Method = "POST";
                request.ContentType = "application/json";
                // Sends the body without waiting for a 100-Continue reply. The setting lives on
                // the ServicePoint, which is shared by requests to the same host.
                request.ServicePoint.Expect100Continue = false;

                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(jsonData);
                // The length comes from the encoded bytes, not the string: "가" is one char but
                // three UTF-8 bytes.
                request.ContentLength = bytes.Length;

                Stream stream = request.GetRequestStream();
                stream.Write(bytes, 0, bytes.Length);
                stream.Close();

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream2 = response.GetResponseStream();

                StreamReader str = new StreamReader(stream2);
                responseData = str.ReadToEnd();

                str.Close();
                stream2.Close();
                response.Close();
                return true;
            }
            catch (WebException e)
            {
                // e.Response is null for failures such as timeouts or name-resolution errors. The
                // using statement accepts null, and responseData then stays empty.
                using (WebResponse response = e.Response)
                {
                    HttpWebResponse httpResponse = response as HttpWebResponse;
                    if (httpResponse != null)
                    {
                        string strReason = string.Empty;
                        using (Stream data = response.GetResponseStream())
                        using (var reader = new StreamReader(data))
                        {
                            try
                            {
                                strReason = reader.ReadToEnd().ToLower();
                            }
                            catch
                            {
                                strReason = string.Empty;
                            }
                            finally
                            {
                                reader.Close();
                                data.Close();
                                response.Close();
                            }
                        }
                        responseData = strReason;
                    }

                    Console.WriteLine(e.Message);
                    return false;
                }
            }
        }
    }
}
