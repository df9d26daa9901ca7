/*
 * Binds HostManager<DemoService> to itself so the kernel can build it.
 */
using Ninject.Modules;

namespace NinjectSOAP.Server
{
    public class HostModule : NinjectModule
    {
        public override void Load()
        {
            this.Bind<HostManager<NinjectSOAP.Service.Services.DemoService>>().ToSelf();
        }
    }
}
