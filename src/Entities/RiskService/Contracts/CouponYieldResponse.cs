using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    /// <summary>
    /// Data contract for a coupon yield reply: an optional decimal value and an error text.
    /// </summary>
    [DataContract]
    public class CouponYieldResponse
    {

            
        /// <summary>
        /// Null when no value was produced.
        /// </summary>
        [DataMember(Order = 1)]  
        public Nullable<decimal> Value {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String Error {get; set;}
        
    }
}
