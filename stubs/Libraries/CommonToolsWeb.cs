// Stand-in for the maker's shared Common.Tools.Web library: the handler that names the program
// on every request it passes on.
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Common.Tools.Web
{
    public class ProgramIdentificatorHandler : DelegatingHandler
    {
        public ProgramIdentificatorHandler() : base(new HttpClientHandler())
        {
        }

        /// <summary>
        /// Adds the running program's name and version, then sends the request on.
        /// </summary>
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var program = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
            request.Headers.Add("X-Program", program.Name + "/" + program.Version);
            return base.SendAsync(request, cancellationToken);
        }
    }
}
