/*
 * An action result that produces a 500 Internal Server Error whose body is the given text in the
 * given encoding, linked to the request that failed. The constructor rejects a null for any
 * argument, so Execute can use all three without checks. The properties can only be set by the
 * constructor.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace EntLite.ExceptionHandling
{
    public class InternalServerErrorTextPlainResult : IHttpActionResult
    {
        public InternalServerErrorTextPlainResult(string content, Encoding encoding, HttpRequestMessage request)
        {
            if (content == null)
            {
                throw new ArgumentNullException("content");
            }

            if (encoding == null)
            {
                throw new ArgumentNullException("encoding");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            Content = content;
            Encoding = encoding;
            Request = request;
        }

        public string Content
        {
            get;
            private set;
        }

        public Encoding Encoding
        {
            get;
            private set;
        }

        public HttpRequestMessage Request
        {
            get;
            private set;
        }

        /// <summary>
        /// The response is built synchronously and returned as a completed task; the cancellation
        /// token is not consulted.
        /// </summary>
        public Task<HttpResponseMessage> ExecuteAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(Execute());
        }

        private HttpResponseMessage Execute()
        {
            HttpResponseMessage response = new HttpResponseMessage(HttpStatusCode.InternalServerError);
            response.RequestMessage = Request;
            // StringContent without a media type labels the body text/plain with the encoding's
            // charset.
            response.Content = new StringContent(Content, Encoding);
            return response;
        }
    }
}
