/*
 * Data contract for a rule reply: rule text, an error text and an optional day count.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class Rule421Response
    {

            
        [DataMember(Order = 1)]  
        public String Rule {get; set;}
            
        /// <summary>
        /// The Order values here run 1, 3, 4. Keeping these numbers unchanged keeps each member's
        /// serialized position and tag stable.
        /// </summary>
        [DataMember(Order = 3)]  
        public String Error {get; set;}
            
            
        [DataMember(Order = 4)]  
        public Nullable<int> DaysAfterBreakingRule {get; set;}
        
    }
}
