/*
 * Checks that an IDemoService returns the default provider's message and a random item named like
 * one in the default repository. The server and site tests reuse this check over SOAP, while the
 * test here resolves the service straight from a kernel.
 */
using System.Linq;
using Ninject;
using NinjectSOAP.Service.Contracts;
using NinjectSOAP.Service.CustomModules;
using NinjectSOAP.Service.InternalContractsAchieve;
using Xunit;

namespace NinjectSOAP.Tests
{
    public class ServiceTests
    {
        internal static void AssertAnswers(IDemoService service)
        {
            Assert.Equal(new DefaultMessageProvider().GetMessage(), service.GetMessage());
            Assert.Contains(service.GetRandomItem().ItemName, new DefaultDemoItemRepository().Items.Select(i => i.ItemName));
        }

        [Fact]
        public void KernelWithServiceModulesGivesAnsweringService()
        {
            IKernel kernel = new StandardKernel(new ServiceModule(), new InternalModule());
            AssertAnswers(kernel.Get<IDemoService>());
        }
    }
}
