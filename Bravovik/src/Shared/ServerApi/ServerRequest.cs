/*
 * Builds the gateway URL from either the base or the test path and sends the request object as a
 * JSON body when the method is POST. It then reads the reply as a GeneralResponse envelope and
 * returns only its body. Network failures while writing or reading become
 * NoInternetConnectionException or GatewayTimeoutException, and a non-null errorMessage on the
 * envelope becomes UnexpectedServerErrorException. The static test flag is shared state:
 * SessionData.GetSessionToken also reads it to pick the token region, so it has to be set before
 * any request or token lookup.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using Bravovik.Shared.ServerApi.Exceptions;
using Newtonsoft.Json;
using Bravovik.Shared.ServerApi.Structures;


namespace Bravovik.Shared.ServerApi
{
    // this is the class the structure of most server communications is usefull 
    public class ServerRequest
    {
        // base url of the api gateway; the appSettings ServerBaseUrl / ServerTestUrl replace them when set
        private static string basePath = ConfigurationManager.AppSettings["ServerBaseUrl"] ?? "https://backup-api.example/v1_0_2/v1-0-1";
        private static string testPath = ConfigurationManager.AppSettings["ServerTestUrl"] ?? "https://backup-api-test.example/v1_0_1/v1-0-1";
        /// <summary>
        /// When true, requests go to testPath, and GetSessionToken looks for the "eu-west-2" token
        /// instead of the "eu-central-1" one.
        /// </summary>
        public static bool test = false;

        /// <summary> Sends the Payload to the specified functionPath and returns the response on success. </summary>
        public static ResponseType SendRequest<RequestType, ResponseType>(string functionPath, string requestMethod, RequestType requestParams)
        {
            // functionPath is appended as-is, so it must start with "/". For example,
            // "/users/login" is added directly after the chosen base path.
            string path;
            if (test) {
                path = testPath + functionPath;
            }
            else {
                path = basePath + functionPath;
            }

            // The 300000 ms timeout applies both to opening the request stream and to waiting for
            // the response.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(path);
            // kann angepasst werden
            request.Timeout = 300000; //= 5min
            request.Method = requestMethod;

            // The comparison is case-sensitive, so only "POST" sends a body. Any other method,
            // including "post", goes straight to reading the response.
            if (requestMethod.Equals("POST"))
            {
                var payloadAsString = JsonConvert.SerializeObject(requestParams);
                var data = System.Text.Encoding.UTF8.GetBytes(payloadAsString);
                request.ContentType = "application/json";
           

                // ContentLength has to be the UTF-8 byte count, not the character count; for
                // example, "ü" is one character but two bytes.
                request.ContentLength = data.Length;
                try
                {
                    // Disposing the stream finishes the body, which must happen before GetResponse
                    // is called.
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                catch (WebException wex)
                {
                    if (wex.Status == WebExceptionStatus.Timeout)
                    {
                        throw new GatewayTimeoutException(wex.Message, wex);
                    }
                    else
                        throw new NoInternetConnectionException(wex.Message, wex);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            // read the response body
            GeneralResponse<ResponseType> genericResponse;
            string responseBody;
            try
            {
                // GetResponse also throws WebException for HTTP error statuses such as 4xx and
                // 5xx, so those are reported as NoInternetConnectionException too.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    responseBody = sr.ReadToEnd();
                }
            }
            catch (WebException wex) { // falls das interne netz fehlschlägt kann es möglich sein, dass es weiterhin hierhin gelangt
                throw new NoInternetConnectionException(wex.Message, wex);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            // JSON to responseType
            try {
                // Only JsonReaderException is wrapped here; other Json.NET errors are rethrown
                // unchanged.
                genericResponse = JsonConvert.DeserializeObject<GeneralResponse<ResponseType>>(responseBody);
            }
            catch (JsonReaderException jex) {
                throw new Exception("ServerApi > ServerRequest > Deserialisation failed > ", jex);
            }
            catch (Exception ex) {
                throw ex;
            }

            // Only the envelope's errorMessage is checked here. An errorMessage inside the body,
            // such as "Wrong token", is left for the callers in Authentication to handle.
            if (genericResponse.errorMessage != null)
            {
                throw new UnexpectedServerErrorException(genericResponse.errorMessage, null);
            }

            // If the reply has no body field, this returns default(ResponseType), which is null
            // for these classes.
            return genericResponse.body;
        }
    }
}
