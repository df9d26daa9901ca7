/*
 * Defines the WCF SOAP contract: two operations, one returning a message and one returning a
 * random item.
 */
using System.ServiceModel;
using NinjectSOAP.Service.Models;

namespace NinjectSOAP.Service.Contracts
{
    [ServiceContract]
    public interface IDemoService
    {
        [OperationContract]
        string GetMessage();
        [OperationContract]
        DemoItem GetRandomItem();
    }
}
