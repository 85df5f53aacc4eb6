/*
 * Data contract for an amortisation reply: a list of dates, a list of decimal parts and an error
 * text. The DataMember Order values set the member order, which protobuf-net also uses as field
 * tags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class AmortisationsResponse
    {

            
        [DataMember(Order = 1)]  
        public List<DateTime> Dates {get; set;}
            
            
        [DataMember(Order = 2)]  
        public List<decimal> Parts {get; set;}
            
            
        [DataMember(Order = 3)]  
        public String Error {get; set;}
        
    }
}
