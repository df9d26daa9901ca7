using NinjectSOAP.Service.Services;
using Ninject;
using Ninject.Extensions.Wcf;
using System.ServiceModel;

namespace NinjectSOAP.Server
{
    class Program
    {
        static void Main(string[] args)
        {
            IKernel kernel = new StandardKernel();
            // Resolves the generic host straight from a kernel with no modules loaded, so
            // HostModule's binding plays no part here.
            var manager = kernel.Get<NinjectServiceHost<DemoService>>();
        }
    }
}
