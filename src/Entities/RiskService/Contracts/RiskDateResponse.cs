/*
 * Data contract for a risk date reply: a date, rule text, an amortisation flag, an error text, and
 * an optional timing group id and name. The Order values 1 to 7 fix the member sequence.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class RiskDateResponse
    {

            
        /// <summary>
        /// A non-nullable DateTime, so it holds DateTime.MinValue when not set.
        /// </summary>
        [DataMember(Order = 1)]  
        public DateTime Date {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String Rule {get; set;}
            
            
        [DataMember(Order = 3)]  
        public Boolean HasAmortisations {get; set;}
            
            
        [DataMember(Order = 4)]  
        public String Error {get; set;}

            
        /// <summary>
        /// Nullable, so it reads as null when no timing group is given.
        /// </summary>
        [DataMember(Order = 5)]
        public int? TimingGroupId { get; set; }

            
        [DataMember(Order = 6)]
        public string TimingGroupName { get; set; }

            
        [DataMember(Order = 7)]
        public string RuleName { get; set; }
    }
}
