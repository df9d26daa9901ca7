/*
 * Starts HostManager<DemoService> from a kernel built with the host, service and internal modules
 * and checks it over SOAP. One test calls the first base address of the first service in the
 * config's system.serviceModel section, then stops the manager in finally. The other starts a
 * second manager on that address and expects it to write a host fault to the console rather than
 * throw.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Ninject;
using NinjectSOAP.Server;
using NinjectSOAP.Service.Contracts;
using NinjectSOAP.Service.CustomModules;
using NinjectSOAP.Service.Services;
using Xunit;

namespace NinjectSOAP.Tests
{
    public class ServerTests
    {
        private IKernel kernel = new StandardKernel(new HostModule(), new ServiceModule(), new InternalModule());

        [Fact]
        public void StartedServerAnswersOverSoap()
        {
            var manager = this.kernel.Get<HostManager<DemoService>>();
            manager.Start();
            try
            {
                var services = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
                var address = services.Services[0].Host.BaseAddresses[0].BaseAddress;
                var factory = new ChannelFactory<IDemoService>(new BasicHttpBinding(), address);
                ServiceTests.AssertAnswers(factory.CreateChannel());
                factory.Close();
            }
            finally
            {
                manager.Stop();
            }
        }

        [Fact]
        public void SecondServerOnSameAddressReportsHostFault()
        {
            var first = this.kernel.Get<HostManager<DemoService>>();
            var second = this.kernel.Get<HostManager<DemoService>>();
            var output = new StringWriter();
            TextWriter console = Console.Out;
            first.Start();
            // Output is captured only after the first manager starts and is restored before that
            // manager stops, so the checked text comes from the second Start alone.
            Console.SetOut(output);
            try
            {
                second.Start();
            }
            finally
            {
                Console.SetOut(console);
                first.Stop();
            }

            Assert.Contains("Error : Host Fault", output.ToString());
        }
    }
}
