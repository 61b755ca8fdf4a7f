using System.Linq;
using System.Net;
using System.Net.Http;
using CoursePortal;
using Microsoft.AspNetCore.Builder;

namespace lantavik.Tests
{
    /// <summary>
    /// The web APIs' replacement on loopback, reached by the app's own URLs through the proxy
    /// setting.
    /// </summary>
    static class Server
    {
        public const string Somchai = "5a1f0001-0000-4000-8000-000000000001";

        static WebApplication portal;

        /// <summary>
        /// Starts the server once, then loads its seed again.
        /// </summary>
        public static void Fresh()
        {
            if (portal == null)
            {
                portal = Portal.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
                portal.StartAsync().Wait();
                var proxy = new WebProxy(portal.Urls.First());
                WebRequest.DefaultWebProxy = proxy;
                HttpClient.DefaultProxy = proxy;
            }
            Portal.Reset();
        }
    }
}
