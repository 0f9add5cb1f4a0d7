// Stands in for RestSharp.Portable.Core (FubarCoder), which NuGet does not serve here: only the request and
// response members the cloud providers call. The HTTP work is done by RestSharp.Portable.HttpClient.RestClient.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace RestSharp.Portable
{
    public enum Method { GET, POST, PUT, DELETE }

    /// <summary>Basic sends a form (multipart only when files are added); MultiPart always sends multipart.</summary>
    public enum ContentCollectionMode { Basic, MultiPart }

    public enum ParameterType { RequestBody, QueryString }

    public class RestRequest
    {
        public string Resource { get; }
        public Method Method { get; }
        public ContentCollectionMode ContentCollectionMode { get; set; }
        internal readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        internal readonly List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        internal readonly List<KeyValuePair<string, string>> QueryParameters = new List<KeyValuePair<string, string>>();
        internal readonly List<(string name, Stream content, string fileName)> Files = new List<(string, Stream, string)>();
        internal string JsonBody;
        internal byte[] RawBody;

        public RestRequest(Method method) : this("", method) { }

        public RestRequest(string resource, Method method)
        {
            Resource = resource;
            Method = method;
        }

        public RestRequest AddHeader(string name, object value)
        {
            Headers.Add(new KeyValuePair<string, string>(name, value.ToString()));
            return this;
        }

        /// <summary>In a POST a form field, a multipart part, or beside a JSON body a query parameter; else a query parameter. Objects go as JSON.</summary>
        public RestRequest AddParameter(string name, object value)
        {
            Parameters.Add(new KeyValuePair<string, string>(name, value as string ?? JsonConvert.SerializeObject(value)));
            return this;
        }

        /// <summary>A RequestBody of bytes is sent as the whole body, as it is; a QueryString parameter always goes in the query.</summary>
        public RestRequest AddParameter(string name, object value, ParameterType type)
        {
            if (type == ParameterType.QueryString) QueryParameters.Add(new KeyValuePair<string, string>(name, value.ToString()));
            else RawBody = (byte[])value;
            return this;
        }

        /// <summary>The object is sent as a JSON body.</summary>
        public RestRequest AddBody(object body)
        {
            JsonBody = JsonConvert.SerializeObject(body);
            return this;
        }

        public RestRequest AddFile(string name, Stream content, string fileName)
        {
            Files.Add((name, content, fileName));
            return this;
        }
    }

    public interface IRestResponse
    {
        string Content { get; }
        byte[] RawBytes { get; }
    }

    public interface IRestResponse<T> : IRestResponse
    {
        T Data { get; }
    }

    public class RestResponse<T> : IRestResponse<T>
    {
        public string Content { get; internal set; }
        public byte[] RawBytes { get; internal set; }
        public T Data { get; internal set; }
    }
}
