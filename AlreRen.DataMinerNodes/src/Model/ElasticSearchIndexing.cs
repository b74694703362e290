// The ElasticSearch node's own run (the node's Execute in sta_net_DMModel), from what the pieces here
// prepare: CodeTemplates' index template and attachment pipeline, DumpFileReader's documents, the bulk settings of
// ElasticSearchSpecifications. It indexes the documents, then reads each document's terms back.
using System;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.Support;
using Nest;

namespace AlreRen.DataMinerNodes.Model
{
	internal static class ElasticSearchIndexing
	{
		/// <summary>
		/// Creates the index (an existing one is dropped first when bOverwrite) and bulk-loads the
		/// documents; with descriptor.Attachment the Base64 file contents pass the attachment pipeline.
		/// </summary>
		internal static int IndexDocuments(ElasticClient client, ESDescriptor descriptor, IEnumerable<TextMinerDoc> documents, bool bOverwrite,
			int iBulkRequestSize, int iDegOfParallelism, int iBackoffRetries, int iBackoffTime, int iRequestTimeout)
		{
			if (descriptor.Attachment)
				Check(client.Ingest.PutPipeline(CodeTemplates.ID_STD_ATTACHMENT, p => p
					.Processors(pr => pr.Attachment<TextMinerDoc>(a => a.Field(f => f.Content).TargetField(f => f.Attachment)))));
			if (bOverwrite && client.Indices.Exists(descriptor.IndexName).Exists)
				Check(client.Indices.Delete(descriptor.IndexName));
			Check(client.Indices.Create(CodeTemplates.GetAnalyzerTemplate(descriptor)));

			int count = 0;
			client.BulkAll(documents, b => (descriptor.Attachment ? b.Pipeline(CodeTemplates.ID_STD_ATTACHMENT) : b)
					.Index(descriptor.IndexName)
					.Size(iBulkRequestSize)
					.MaxDegreeOfParallelism(iDegOfParallelism)
					.BackOffRetries(iBackoffRetries)
					.BackOffTime(TimeSpan.FromSeconds(iBackoffTime))
					.RefreshOnCompleted())
				.Wait(TimeSpan.FromSeconds(iRequestTimeout), r => count += r.Items.Count);
			return count;
		}

		/// <summary>
		/// Each document of the index with its terms in the content field: how often the term stands
		/// in the document (TermFrequency) and in how many documents (DocumentFrequency).
		/// </summary>
		internal static IEnumerable<KeyValuePair<string, IReadOnlyDictionary<string, TermVectorTerm>>> ReadTermFrequencies(ElasticClient client, string sIndex, bool bAttachment, int iMaxDocuments)
		{
			string field = bAttachment ? "attachment.content" : "content";
			foreach (var hit in Check(client.Search<TextMinerDoc>(s => s.Index(sIndex).Size(iMaxDocuments))).Hits)
			{
				var vectors = Check(client.TermVectors<TextMinerDoc>(t => t.Index(sIndex).Id(hit.Id).Fields(field).TermStatistics()));
				yield return new KeyValuePair<string, IReadOnlyDictionary<string, TermVectorTerm>>(hit.Id, vectors.TermVectors[field].Terms);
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
