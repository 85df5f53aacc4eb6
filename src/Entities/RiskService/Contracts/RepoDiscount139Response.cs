/*
 * Data contract for a repo discount reply: an optional decimal discount and an error text.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class RepoDiscount139Response
    {

            
        [DataMember(Order = 1)]  
        public Nullable<decimal> Discount {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String Error {get; set;}
        
    }
}
