using System;
using System.Net;

namespace Prism.Util
{
    /// <summary>A WebClient whose requests wait Timeout milliseconds, long enough for uploads.</summary>
    public class ExtendedWebClient : WebClient
    {
        public int Timeout { get; set; } = 300000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            return request;
        }
    }
}
