/*
 * Starts the web application under Ninject, whose base class builds its dependency kernel from two
 * modules.
 */
namespace NinjectSOAP.Server.Web
{
    using Ninject;
    using Ninject.Web.Common;
    using NinjectSOAP.Service.CustomModules;

    public class Global : NinjectHttpApplication
    {
        public Global()
        {
        }

        protected override IKernel CreateKernel()
        {
            // Both modules' bindings load into one shared kernel.
            return new StandardKernel(new ServiceModule(), new InternalModule());
        }
    }
}
