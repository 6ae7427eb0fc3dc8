// Stand-in for the payment server: it answers a PaymentUrl request with a checkout link that
// carries the request's query (price, country, currency, discount, ...). No real host is called.
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Host
{
    public class PaymentServerHandler : HttpMessageHandler
    {
        private readonly Uri _checkout;

        public PaymentServerHandler(Uri checkout)
        {
            _checkout = checkout;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var query = HttpUtility.ParseQueryString(request.RequestUri.Query);
            query.Remove("api_version");
            var link = new UriBuilder(_checkout) { Query = query.ToString() }.Uri;
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(link.AbsoluteUri) });
        }
    }
}
