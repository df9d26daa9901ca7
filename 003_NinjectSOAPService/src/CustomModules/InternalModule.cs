/*
 * Registers the internal helpers that DemoService depends on; each is created once per web request
 * and shared by everything resolved within that request.
 */
using Ninject.Modules;
using Ninject.Web.Common;
using NinjectSOAP.Service.InternalContracts;
using NinjectSOAP.Service.InternalContractsAchieve;

namespace NinjectSOAP.Service.CustomModules
{
    public class InternalModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IMessageProvider>().To<DefaultMessageProvider>().InRequestScope();
            Bind<IDemoItemRepository>().To<DefaultDemoItemRepository>().InRequestScope();
        }
    }
}
