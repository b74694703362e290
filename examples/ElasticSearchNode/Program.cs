// The host's part for the ElasticSearch node: start the Elasticsearch stand-in on 127.0.0.1, reach it
// through ElasticSearchConfiguration (the node's URL setting), read the text files of a folder with
// DumpFileReader, and hand them to the node's run (ElasticSearchIndexing, as the node's Execute does): the
// index from CodeTemplates, the bulk load through the attachment pipeline, each document's term frequencies back.
// Usage: ElasticSearchNode.Example FOLDER [port]
using System;
using System.IO;
using System.Linq;
using AlreRen.DataMinerNodes.Model;
using AlreRen.DataMinerNodes.Support;
using Nest;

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

            var descriptor = new ESDescriptor { Attachment = true, IndexName = index, AnalyzerName = "standard" };
            // bulk size, parallelism, back-off retries and time: the node's defaults; 30 s to wait
            int indexed = ElasticSearchIndexing.IndexDocuments(client, descriptor, reader.Documents, true, 10, 2, 2, 30, 30);
            output.WriteLine("indexed " + indexed + " documents into " + index);

            foreach (var document in ElasticSearchIndexing.ReadTermFrequencies(client, index, true, reader.FilesCount))
                output.WriteLine(document.Key + ": " + string.Join(", ", document.Value
                    .OrderByDescending(t => t.Value.TermFrequency).ThenBy(t => t.Key)
                    .Select(t => t.Key + "=" + t.Value.TermFrequency + " (in " + t.Value.DocumentFrequency + " docs)")));
        }
    }
}
