// The host's part for the ElasticSearch node: start the Elasticsearch stand-in on 127.0.0.1, reach it
// through ElasticSearchConfiguration (the node's URL setting), read the text files of a folder with
// DumpFileReader, create the index from CodeTemplates, bulk-index the documents through the attachment
// pipeline and read each document's term frequencies back.
// Usage: ElasticSearchNode.Example FOLDER [port]
using System;
using System.IO;
using System.Linq;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Support;
using Nest;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ElasticSearchNode.Tests")]

namespace ElasticSearchNodeExample
{
    public static class Program
    {
        static int Main(string[] args)
        {
            using (var server = new ElasticsearchServer.ElasticsearchServer(args.Length > 1 ? int.Parse(args[1]) : 0))
            {
                Console.WriteLine("server: " + server.Url);
                Run(args[0], server.Url, Console.Out);
            }
            return 0;
        }

        public static void Run(string folder, string url, TextWriter output)
        {
            string index = "statistica_example";
            ElasticClient client = new ElasticSearchConfiguration(url).GetClient(index, 30);
            var reader = new DumpFileReader(folder, "*.txt");
            output.WriteLine(reader.FilesCount + " files in " + folder);

            Check(client.Ingest.PutPipeline(CodeTemplates.ID_STD_ATTACHMENT, p => p
                .Processors(pr => pr.Attachment<TextMinerDoc>(a => a.Field(f => f.Content).TargetField(f => f.Attachment)))));
            Check(client.Indices.Create(CodeTemplates.GetAnalyzerTemplate(new ESDescriptor { Attachment = true, IndexName = index, AnalyzerName = "standard" })));
            var bulk = Check(client.Bulk(b => b.Index(index).Pipeline(CodeTemplates.ID_STD_ATTACHMENT).IndexMany(reader.Documents)));
            output.WriteLine("indexed " + bulk.Items.Count + " documents into " + index);
            Check(client.Indices.Refresh(index));

            foreach (var hit in Check(client.Search<TextMinerDoc>(s => s.Size(reader.FilesCount))).Hits)
            {
                var vectors = Check(client.TermVectors<TextMinerDoc>(t => t.Id(hit.Id).Fields("attachment.content").TermStatistics()));
                output.WriteLine(hit.Id + ": " + string.Join(", ", vectors.TermVectors["attachment.content"].Terms
                    .OrderByDescending(t => t.Value.TermFrequency).ThenBy(t => t.Key)
                    .Select(t => t.Key + "=" + t.Value.TermFrequency + " (in " + t.Value.DocumentFrequency + " docs)")));
            }
        }

        private static T Check<T>(T response) where T : IResponse
        {
            if (!response.IsValid)
                throw new InvalidOperationException(response.DebugInformation);
            return response;
        }
    }
}
