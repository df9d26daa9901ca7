/*
 * Builds a Ninject kernel from three modules and resolves the DemoService host manager. It opens
 * the host, keeps it running until Enter is pressed, then closes it.
 */
using System;
using NinjectSOAP.Service.CustomModules;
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
            IKernel kernel = new StandardKernel(new HostModule(), new ServiceModule(), new InternalModule());
            var manager = kernel.Get<HostManager<DemoService>>();
            manager.Start();
            Console.ReadLine();
            manager.Stop();
        }
    }
}
