/*
 * Turns a multipart request body into a Models.File entity. The part named "meta" is read as the
 * File itself. The part named "data" is read as raw bytes and wrapped in a FileData linked to that
 * file. Each async read is waited on with .Result before the next step runs.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.OData.Formatter.Deserialization;
using Microsoft.OData.Core;
using EntLite.Models;
using Microsoft.OData.Edm;
using Microsoft.OData.Core.UriParser;
using Microsoft.Restier.Core.Submit;

namespace EntLite.Formatters
{
    public class CustomFormDeserializer : ODataEntityDeserializer
    {
        public CustomFormDeserializer(ODataDeserializerProvider p) : base(p)
        {
        }

        public override object Read(ODataMessageReader messageReader, Type type, ODataDeserializerContext readContext)
        {
            var provider = readContext.Request.Content.ReadAsMultipartAsync().Result;

            // Part names are compared only after NormalizeName. FirstOrDefault takes the first
            // matching part, and gives null when no part is named "meta".
            var modelContent = provider.Contents.FirstOrDefault(c => c.Headers.ContentDisposition.Name.NormalizeName() == "meta");
            var file = modelContent.ReadAsAsync<Models.File>().Result;

            var fileData = provider.Contents.FirstOrDefault(c => c.Headers.ContentDisposition.Name.NormalizeName() == "data");
            // FileID is copied from the ID read out of the meta part, which ties the bytes to that
            // entity. The whole data part is held in memory as one array.
            file.Data = new FileData { FileID = file.ID, Data = fileData.ReadAsByteArrayAsync().Result };
            return file;
        }
    }
}
