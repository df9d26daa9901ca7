/*
 * In-memory repository of three fixed items that returns one at random. The list is created per
 * instance, so each request-scoped repository has its own copy.
 */
using NinjectSOAP.Service.InternalContracts;
using NinjectSOAP.Service.Models;
using System;
using System.Collections.Generic;

namespace NinjectSOAP.Service.InternalContractsAchieve
{
    public class DefaultDemoItemRepository : IDemoItemRepository
    {
        private List<DemoItem> items = new List<DemoItem>() { new DemoItem("Ninject"), new DemoItem("Autofac"), new DemoItem("Nothing") };

        public List<DemoItem> Items
        {
            get
            {
                return this.items;
            }
        }

        public DemoItem GetRandomItem()
        {
            // Seeding from a new Guid's hash gives each call its own seed rather than a time-based
            // one.
            Random random = new Random(Guid.NewGuid().GetHashCode());

            // Next(Count) yields 0 to Count-1; if the exposed list were emptied, this yields 0 and
            // the indexer then throws.
            int randomIndex = random.Next(this.Items.Count);
            return this.Items[randomIndex];
        }
    }
}
