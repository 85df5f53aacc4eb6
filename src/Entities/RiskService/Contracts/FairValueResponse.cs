/*
 * Data contract for a fair value reply: an optional value, accrued interest and residual face
 * value, plus error and warning texts. Each nullable decimal stays null when it was not sent. The
 * Order values fix the member sequence.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class FairValueResponse
    {

            
        [DataMember(Order = 1)]  
        public Nullable<decimal> Value {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String Error {get; set;}
            
            
        [DataMember(Order = 3)]  
        public String Warning {get; set;}
            
            
        [DataMember(Order = 4)]  
        public Nullable<decimal> AccruedInterest {get; set;}
            
            
        [DataMember(Order = 5)]  
        public Nullable<decimal> ResidualFaceValue {get; set;}
        
    }
}
