/*
 * WCF service implementation that forwards each operation to a helper injected through its
 * constructor. It holds no data of its own, so its results depend entirely on the implementations
 * bound in InternalModule. Nothing checks the helpers for null, so a missing helper fails only
 * when its operation is called.
 */
using NinjectSOAP.Service.Contracts;
using NinjectSOAP.Service.InternalContracts;
using NinjectSOAP.Service.Models;

namespace NinjectSOAP.Service.Services
{
    public class DemoService : IDemoService
    {
        private IMessageProvider messageProvider = null;
        private IDemoItemRepository demoItemRepository = null;

        public DemoService(IMessageProvider messageProvider, IDemoItemRepository demoItemRepository)
        {
            this.messageProvider = messageProvider;
            this.demoItemRepository = demoItemRepository;
        }
        
        public string GetMessage()
        {
            return messageProvider.GetMessage();
        }

        public DemoItem GetRandomItem()
        {
            return demoItemRepository.GetRandomItem();
        }
    }
}
