using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace NortaLor
{
    /// <summary>
    /// Sends every request but a GET with a form-encoded body, the access token as a Bearer header,
    /// and returns the raw response text; parsing is left to the caller.
    /// </summary>
    public class ApiClient
    {
        protected const string DefaultContentType = "application/x-www-form-urlencoded";
        readonly string _accessToken;
        readonly string _serverUrl;

        public ApiClient(string accessToken, string serverUrl)
        {
            _accessToken = accessToken;
            _serverUrl = serverUrl;
        }

        public object Call(HttpMethods method, string path)
        {
            return Call(method, path, string.Empty);
        }

        /// <summary>
        /// callParams is turned into the body with ToString(), so for any method but GET it must be
        /// non-null and already form-encoded; a NameValueCollection goes into the query string, encoded.
        /// </summary>
        public object Call(HttpMethods method, string path, object callParams)
        {
            var url = _serverUrl + path;
            var query = callParams as NameValueCollection;
            if (query != null && query.Count > 0)
                url += "?" + string.Join("&", query.AllKeys.Select(k => Uri.EscapeDataString(k) + "=" + Uri.EscapeDataString(query[k])));
            var restRequest = WebRequest.Create(url);
            restRequest.Method = method.ToString();
            if (!string.IsNullOrEmpty(_accessToken))
                restRequest.Headers[HttpRequestHeader.Authorization] = "Bearer " + _accessToken;
            if (method != HttpMethods.Get)
            {
                var postData = Encoding.UTF8.GetBytes(callParams.ToString());
                restRequest.ContentType = DefaultContentType;
                // ContentLength is the UTF-8 byte count, not the character count; for example "a=é" is
                // 3 characters but 4 bytes.
                restRequest.ContentLength = postData.Length;
                using (Stream requestStream = restRequest.GetRequestStream())
                    requestStream.Write(postData, 0, postData.Length);
            }

            // A non-success status code makes GetResponse throw a WebException, so the lines below
            // only run for successful responses.
            var webResponse = restRequest.GetResponse();
            Console.WriteLine(((HttpWebResponse)webResponse).StatusDescription);


            string result = "";

            using (Stream webStream = webResponse.GetResponseStream())
            {
                var responseReader = new StreamReader(webStream);
                result = responseReader.ReadToEnd();
            }

            webResponse.Close();

            return result;
        }

        public object Get(string path)
        {
            return Get(path, null);
        }

        public object Get(string path, NameValueCollection callParams) {
            return Call(HttpMethods.Get, path, callParams);
        }
        public object Post(string path, object data) {
            return Call(HttpMethods.Post, path, data);
        }
        public object Put(string path, object data) {
            return Call(HttpMethods.Put, path, data);
        }
        public object Delete(string path) {
            return Call(HttpMethods.Delete, path);
        }


    }
}
