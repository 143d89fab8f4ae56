// Stand-in for ServiceStack.Client's JsonServiceClient (not served by NuGet here): the calls the installer makes,
// over HttpWebRequest, with JSON from ServiceStack.Text.
using System;
using System.IO;
using System.Net;
using System.Text;
using ServiceStack.Text;

namespace ServiceStack
{
    public class JsonServiceClient : IDisposable
    {
        private readonly string _baseUrl;

        public JsonServiceClient(string baseUrl)
        {
            _baseUrl = baseUrl.TrimEnd('/');
        }

        /// <summary>
        /// POSTs the request as JSON to the path of its [Route] and reads the answer as TResponse.
        /// </summary>
        public TResponse Post<TResponse>(IReturn<TResponse> request)
        {
            var route = (RouteAttribute)Attribute.GetCustomAttribute(request.GetType(), typeof(RouteAttribute));
            var body = Encoding.UTF8.GetBytes(JsonSerializer.SerializeToString(request, request.GetType()));
            return JsonSerializer.DeserializeFromString<TResponse>(Encoding.UTF8.GetString(Send(route.Path, "POST", body)));
        }

        /// <summary>
        /// The body's bytes, as the installer asks for them with Get&lt;byte[]&gt;.
        /// </summary>
        public TResponse Get<TResponse>(string relativeUrl)
        {
            return (TResponse)(object)Send(relativeUrl, "GET", null);
        }

        /// <summary>
        /// A server that cannot be reached leaves the WebException as it is; an HTTP error answer
        /// becomes a WebServiceException carrying the server's ResponseStatus message.
        /// </summary>
        private byte[] Send(string relativeUrl, string method, byte[] body)
        {
            var request = (HttpWebRequest)WebRequest.Create(_baseUrl + relativeUrl);
            request.Method = method;
            request.Accept = "application/json";
            try
            {
                if (body != null)
                {
                    request.ContentType = "application/json";
                    using (var stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
                }
                using (var response = request.GetResponse()) return ReadAll(response);
            }
            catch (WebException ex) when (ex.Response != null)
            {
                var error = JsonSerializer.DeserializeFromString<ErrorResponse>(Encoding.UTF8.GetString(ReadAll(ex.Response)));
                throw new WebServiceException(error?.ResponseStatus?.Message ?? ex.Message);
            }
        }

        private static byte[] ReadAll(WebResponse response)
        {
            using (response)
            using (var stream = response.GetResponseStream())
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public void Dispose() { }

        private class ErrorResponse
        {
            public ResponseStatus ResponseStatus { get; set; }
        }
    }

    public class WebServiceException : Exception
    {
        public WebServiceException(string message) : base(message) { }
    }
}
