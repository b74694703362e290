/*
 * WebClient that attaches one CookieContainer to every HTTP request it makes, so cookies from
 * earlier responses are sent on later calls. Passing a container to the constructor lets several
 * clients share it.
 */
using System;
using System.Net;

namespace AlreRen.DataMinerNodes.ViewModel
{
  public class SessionAwareWebClient : WebClient
  {
    public SessionAwareWebClient()
      : this(new CookieContainer())
    {
    }

    public SessionAwareWebClient(CookieContainer c)
    {
      this.CookieContainer = c;
    }

    public CookieContainer CookieContainer { get; set; }

    protected override WebRequest GetWebRequest(Uri address)
    {
      WebRequest request = base.GetWebRequest(address);
      var webRequest = request as HttpWebRequest;
      if (webRequest != null)
      {
        webRequest.CookieContainer = this.CookieContainer;
      }
      return request;
    }
  }

}
