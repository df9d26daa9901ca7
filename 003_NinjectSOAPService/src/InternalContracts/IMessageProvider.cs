/*
 * Supplies the text returned by the service's GetMessage operation.
 */
namespace NinjectSOAP.Service.InternalContracts
{
    public interface IMessageProvider
    {
        string GetMessage();
    }
}
