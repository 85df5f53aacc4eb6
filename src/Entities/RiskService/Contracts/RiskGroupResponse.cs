/*
 * Data contract for a risk group reply: an integer group, an error text and an optional decimal
 * coefficient.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class RiskGroupResponse
    {

            
        [DataMember(Order = 1)]  
        public Int32 Group {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String Error {get; set;}
        /// <summary>
        /// Null when no coefficient was sent.
        /// </summary>
        [DataMember(Order = 3)]  
        public Nullable<decimal> Coef511SPR {get; set;}
        
    }
}
