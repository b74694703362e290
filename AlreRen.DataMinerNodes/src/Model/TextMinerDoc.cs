/*
 * Defines the document shape that NEST indexes under the Elasticsearch type "textminerdoc"; Id is
 * excluded from mapping.
 */
using Nest;

namespace AlreRen.DataMinerNodes.Model
{
    [ElasticsearchType(Name = "textminerdoc")]
    public class TextMinerDoc
    {
        [Text(Ignore = true)]
        public string Id
        { get; set; }
        public string Content
        { get; set; }
        public Attachment Attachment
        { get; set; }
    }
}
