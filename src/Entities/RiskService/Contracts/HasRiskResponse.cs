/*
 * Data contract for a risk check reply: a flag, an error text and an optional integer value. Each
 * member has its own DataMember order.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class HasRiskResponse
    {

            
        [DataMember(Order = 1)]  
        public Boolean HasRisk {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String Error {get; set;}
        /// <summary>
        /// Null when the reply carries no integer value.
        /// </summary>
        [DataMember(Order = 3)]  
        public Nullable<int> HasRiskValue {get; set;}
        
    }
}
