/*
 * Base for reorder requests; items are sent as key-value pairs, and the request is valid only with
 * at least one pair.
 */
using Zalbeno.Common.Models;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace zalraria.business.contract.Request
{
    [DataContract]
    public class ChangeOrderRequest : ItemActionRequest
    {
        public ChangeOrderRequest()
        {
            Items = new List<KeyValue>();
        }

        [DataMember]
        public List<KeyValue> Items { get; set; }
        

        /// <summary>
        /// Hides the base check rather than overriding it, so a base-typed reference calls the base
        /// version.
        /// </summary>
        public new bool IsNotValid()
        {
            return base.IsNotValid() || !Items.Any();
        }
    }
}
