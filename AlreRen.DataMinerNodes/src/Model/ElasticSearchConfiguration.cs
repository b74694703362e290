/*
 * Holds connection settings for one Elasticsearch URL and builds NEST clients from them, each with
 * a default index and a request timeout in seconds, with or without basic authentication.
 */
using System; 
using Nest; 

namespace AlreRen.DataMinerNodes.Model
{ 
	internal class ElasticSearchConfiguration 
	{ 
		ConnectionSettings _connectionSettings { get; set; } 
		internal ElasticSearchConfiguration(string sUrl) 
		{ 
			_connectionSettings = new ConnectionSettings(new Uri(sUrl)); 
		} 
		internal ElasticClient GetClient (string sIndex, int iReqTimeout) 
		{ 
			return new ElasticClient(_connectionSettings.DefaultIndex(sIndex).RequestTimeout(TimeSpan.FromSeconds(iReqTimeout))); 
		} 
		internal ElasticClient GetClient(string sIndex, string sUser, string sPwd, int iReqTimeout) 
		{ 
			return new ElasticClient(_connectionSettings.DefaultIndex(sIndex).BasicAuthentication(sUser, sPwd).RequestTimeout(TimeSpan.FromSeconds(iReqTimeout))); 
		} 
	} 
}
