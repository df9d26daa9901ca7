namespace NinjectSOAP.Server.Web
{
    using Ninject.Web.Common;

    /// <summary>
    /// Deriving from NinjectHttpApplication lets Ninject start the kernel with the site.
    /// </summary>
    public class Global : NinjectHttpApplication
    {
        public Global()
        {
        }
    }
}
