/*
 * Internal store of DemoItem values that can pick one at random, kept outside the WCF contract.
 */
using NinjectSOAP.Service.Models;
using System.Collections.Generic;

namespace NinjectSOAP.Service.InternalContracts
{
    public interface IDemoItemRepository
    {
        List<DemoItem> Items { get; }
        DemoItem GetRandomItem();
    }
}
