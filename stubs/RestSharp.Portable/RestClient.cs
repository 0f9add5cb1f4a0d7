// Stands in for RestSharp.Portable.HttpClient (FubarCoder), which NuGet does not serve here: a RestClient that
// sends a RestRequest over System.Net.Http and reads a JSON reply with Newtonsoft.Json.
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace RestSharp.Portable.HttpClient
{
    public class RestClient
    {
        private static readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient();
        private readonly Uri baseUrl;

        /// <summary>False: a reply with an error status throws HttpRequestException.</summary>
        public bool IgnoreResponseStatusCode { get; set; }

        public RestClient(Uri baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        public RestClient(string baseUrl) : this(new Uri(baseUrl)) { }

        public async Task<IRestResponse> Execute(RestRequest request)
        {
            return await Execute<object>(request, false);
        }

        public Task<IRestResponse<T>> Execute<T>(RestRequest request)
        {
            return Execute<T>(request, true);
        }

        private async Task<IRestResponse<T>> Execute<T>(RestRequest request, bool readData)
        {
            bool multipart = request.ContentCollectionMode == ContentCollectionMode.MultiPart || request.Files.Count > 0;
            bool inQuery = request.Method != Method.POST || (request.JsonBody != null && !multipart);
            string url = request.Resource == "" ? baseUrl.AbsoluteUri : baseUrl.AbsoluteUri.TrimEnd('/') + "/" + request.Resource.TrimStart('/');
            var query = inQuery ? request.Parameters.Concat(request.QueryParameters) : request.QueryParameters;
            if (query.Any())
            {
                url += (url.Contains("?") ? "&" : "?") + string.Join("&", query.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
            }

            var message = new HttpRequestMessage(new HttpMethod(request.Method.ToString()), url);
            if (multipart)
            {
                var parts = new MultipartFormDataContent();
                // Like the real library: parameters are parts of a POST only, else they are in the query.
                if (!inQuery) foreach (var p in request.Parameters) parts.Add(new StringContent(p.Value), p.Key);
                if (request.JsonBody != null) parts.Add(new StringContent(request.JsonBody, Encoding.UTF8, "application/json"), "body");
                foreach (var f in request.Files) parts.Add(new StreamContent(f.content), f.name, f.fileName);
                message.Content = parts;
            }
            else if (request.RawBody != null)
            {
                message.Content = new ByteArrayContent(request.RawBody);
            }
            else if (request.JsonBody != null)
            {
                message.Content = new StringContent(request.JsonBody, Encoding.UTF8, "application/json");
            }
            else if (!inQuery)
            {
                message.Content = new FormUrlEncodedContent(request.Parameters);
            }

            foreach (var h in request.Headers)
            {
                if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                {
                    // Belongs to the body; a multipart body keeps its own type with the boundary.
                    if (message.Content != null && !multipart) message.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(h.Value);
                }
                else
                {
                    message.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
            }

            using (HttpResponseMessage reply = await http.SendAsync(message))
            {
                if (!IgnoreResponseStatusCode && !reply.IsSuccessStatusCode)
                {
                    throw new HttpRequestException((int)reply.StatusCode + " " + reply.ReasonPhrase + ": " + url);
                }
                var response = new RestResponse<T> { RawBytes = await reply.Content.ReadAsByteArrayAsync() };
                string charset = reply.Content.Headers.ContentType?.CharSet;
                response.Content = (charset == null ? Encoding.UTF8 : Encoding.GetEncoding(charset.Trim('"'))).GetString(response.RawBytes);
                // Like the real library, only a JSON reply is read into Data.
                string mediaType = reply.Content.Headers.ContentType?.MediaType ?? "";
                if (readData && mediaType.Contains("json") && response.Content.Length > 0)
                {
                    response.Data = JsonConvert.DeserializeObject<T>(response.Content);
                }
                return response;
            }
        }
    }
}
