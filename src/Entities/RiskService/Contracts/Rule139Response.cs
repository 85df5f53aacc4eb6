/*
 * Data contract for a rule reply: two rule texts, each with an optional decimal coefficient, and
 * an error text. The Order values 1 to 5 fix the member sequence.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class Rule139Response
    {

            
        [DataMember(Order = 1)]  
        public String Rule {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String NonGarantRule {get; set;}
            
            
        [DataMember(Order = 3)]  
        public String Error {get; set;}
            
            
        /// <summary>
        /// The coefficient that goes with Rule, and null when absent.
        /// </summary>
        [DataMember(Order = 4)]  
        public Nullable<decimal> RuleCoef {get; set;}
            
            
        /// <summary>
        /// The coefficient that goes with NonGarantRule, and null when absent.
        /// </summary>
        [DataMember(Order = 5)]  
        public Nullable<decimal> NonGarantRuleCoef {get; set;}
        
    }
}
