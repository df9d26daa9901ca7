/*
 * Data contract carried in SOAP replies; only ItemName is serialized, and the parameterless
 * constructor leaves it null.
 */
using System.Runtime.Serialization;

namespace NinjectSOAP.Service.Models
{
    [DataContract]
    public class DemoItem
    {
        [DataMember]
        public string ItemName { get; set; }

        public DemoItem() { }

        public DemoItem(string itemName)
        {
            this.ItemName = itemName;
        }
    }
}
