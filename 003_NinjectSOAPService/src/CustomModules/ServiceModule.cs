/*
 * Binds the WCF contract to DemoService in Ninject's default transient scope; its constructor
 * arguments come from the bindings in InternalModule.
 */
using Ninject.Modules;
using NinjectSOAP.Service.Contracts;
using NinjectSOAP.Service.Services;

namespace NinjectSOAP.Service.CustomModules
{
    public class ServiceModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IDemoService>().To<DemoService>();
        }
    }
}
