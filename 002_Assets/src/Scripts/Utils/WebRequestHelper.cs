/*
 * Builds GET and POST WebRequests with caching off, a fixed user agent and two timeouts, both 10
 * seconds by default. Callers still write any body and read the response. The static constructor
 * raises the default concurrent connection limit per endpoint to 12 before the first request is
 * built.
 */
using System.Net;
using System.Net.Cache;

namespace Misc
{
    public static class WebRequestHelper
    {
        /// <summary>
        /// In milliseconds: 10 * 1000 gives 10 seconds, used for both the response timeout and the
        /// stream read/write timeout.
        /// </summary>
        public const int DefaultTimeout = 10 * 1000;

        static WebRequestHelper()
        {
            ServicePointManager.DefaultConnectionLimit = 12;
        }

        public static WebRequest CreateGet(string url)
        {
            return CreateGet(url, DefaultTimeout, DefaultTimeout);
        }

        public static WebRequest CreateGet(string url, int timeout, int readWriteTimeout)
        {
            WebRequest request = WebRequest.Create(url);

            request.Method = "GET";

            // NoCacheNoStore sends every request to the server and keeps the response out of any
            // cache.
            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);

            request.Timeout = timeout;

            // UserAgent and ReadWriteTimeout exist only on HttpWebRequest, so other schemes get
            // only the method, cache policy and timeout.
            if (request is HttpWebRequest httpWebRequest)
            {
                httpWebRequest.UserAgent = "Project A1";
                httpWebRequest.ReadWriteTimeout = readWriteTimeout;
            }

            return request;
        }

        public static WebRequest CreatePost(string url)
        {
            return CreatePost(url, DefaultTimeout, DefaultTimeout);
        }

        public static WebRequest CreatePost(string url, int timeout, int readWriteTimeout)
        {
            WebRequest request = WebRequest.Create(url);

            request.Method = "POST";

            request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);

            // The body the caller writes must be URL-encoded form data in UTF-8 to match this
            // header.
            request.ContentType = "application/x-www-form-urlencoded;charset=utf-8";

            request.Timeout = timeout;

            if (request is HttpWebRequest httpWebRequest)
            {
                httpWebRequest.UserAgent = "Project A1";
                httpWebRequest.ReadWriteTimeout = readWriteTimeout;
            }

            return request;
        }

    }
}
