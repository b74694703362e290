/*
 * Web API formatter for multipart/form-data that only reads, and only into Models.File. It splits
 * the body the same way as CustomFormDeserializer: the "meta" part becomes the File and the "data"
 * part becomes its FileData bytes. Here each step is awaited instead of blocking. The
 * four-argument overload forwards to the five-argument one.
 */
using EntLite.Models;
using EntLite.Utils;


using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace EntLite.Formatters
{
    public class EntFileMediaTypeFormatter : MediaTypeFormatter
    {
        public EntFileMediaTypeFormatter() : base()
        {
            // multipart/form-data is the only media type this formatter claims, so Web API picks
            // it only for requests with that content type.
            this.SupportedMediaTypes.Add(new MediaTypeHeaderValue("multipart/form-data"));
        }

        public override bool CanReadType(Type type)
        {
            // This is an exact type check, so types derived from File are not read by this
            // formatter.
            return type == typeof(Models.File);
        }

        public override bool CanWriteType(Type type)
        {
            // Always false, so this formatter is never chosen to write a response.
            return false;
        }

        public async override Task<object> ReadFromStreamAsync(Type type, Stream readStream, HttpContent content, IFormatterLogger formatterLogger, System.Threading.CancellationToken cancellationToken)
        {
            // The parts are read from the HttpContent as a whole, not from readStream.
            var provider = await content.ReadAsMultipartAsync();

            var modelContent = provider.Contents.FirstOrDefault(c => c.Headers.ContentDisposition.Name.NormalizeName() == "meta");
            var file = await modelContent.ReadAsAsync<EntLite.Models.File>();
            
            var fileData = provider.Contents.FirstOrDefault(c => c.Headers.ContentDisposition.Name.NormalizeName() == "data");
            file.Data = new FileData { FileID = file.ID, Data = await fileData.ReadAsByteArrayAsync() };

            return file;
        }

        /// <summary>
        /// Supplies CancellationToken.None so both overloads share one body-reading path.
        /// </summary>
        public async override Task<object> ReadFromStreamAsync(Type type, Stream readStream, HttpContent content, IFormatterLogger formatterLogger)
        {
            return await ReadFromStreamAsync(type, readStream, content, formatterLogger, System.Threading.CancellationToken.None);
        }
    }
}
