/*
 * Returns a fixed, stateless greeting string for DemoService's GetMessage.
 */
using NinjectSOAP.Service.InternalContracts;

namespace NinjectSOAP.Service.InternalContractsAchieve
{
    public class DefaultMessageProvider : IMessageProvider
    {
        public string GetMessage()
        {
            return "Hello Jordan This is a Default Message";
        }
    }
}
