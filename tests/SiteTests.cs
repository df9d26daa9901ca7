/*
 * Serves the web project through fastcgi-mono-server4 on TCP port 9734 and nginx, which runs from
 * the project's folder with its nginx.conf. It calls DemoService.svc over SOAP on port 8734 until
 * the service answers, and kills both processes whether or not the check passes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.Threading;
using NinjectSOAP.Service.Contracts;
using Xunit;

namespace NinjectSOAP.Tests
{
    public class SiteTests
    {
        [Fact]
        public void SiteBehindNginxAnswersOverSoap()
        {
            // The project folder sits four levels above the test's base directory.
            string site = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../001_NinjectSOAPServerWeb"));
            var fastcgi = Process.Start(new ProcessStartInfo("fastcgi-mono-server4", "/applications=/:" + site + " /socket=tcp:127.0.0.1:9734") { UseShellExecute = false });
            var nginx = Process.Start(new ProcessStartInfo("nginx", "-p " + site + " -c nginx.conf") { UseShellExecute = false });
            try
            {
                var factory = new ChannelFactory<IDemoService>(new BasicHttpBinding(), "http://localhost:8734/DemoService.svc");
                // Each failed attempt from 0 to 59 sleeps a second and retries, and a failure on
                // attempt 60 escapes the filter and fails the test, so the wait lasts about a
                // minute at most.
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        ServiceTests.AssertAnswers(factory.CreateChannel());
                        break;
                    }
                    // Until fastcgi listens, nginx answers 502, which Mono reports as an XmlException.
                    catch (Exception) when (attempt < 60)
                    {
                        Thread.Sleep(1000);
                    }
                }
            }
            finally
            {
                fastcgi.Kill();
                nginx.Kill();
            }
        }
    }
}
