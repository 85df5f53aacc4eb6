/*
 * Data contract for one rule entry inside a capital-adequacy response; its members serialize in
 * their Order values, 1 to 7.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class CARule 
    {
        [DataMember(Order = 1)]
        public int RuleType { get; set; }
        
        [DataMember(Order = 2)]
        public string RuleTypeName { get; set; }
        
        [DataMember(Order = 3)]
        public string Rule { get; set; }
        
        /// <summary>
        /// This is nullable, so a rule can arrive without a ratio; RuleType is a plain int and
        /// keeps 0 when the payload omits it.
        /// </summary>
        [DataMember(Order = 4)]
        public decimal? CreditRiskRatio { get; set; }
        
        [DataMember(Order = 5)]
        public string RiskGroup { get; set; }
        
        [DataMember(Order = 6)]
        public string Reason { get; set; }
        
        [DataMember(Order = 7)]
        public string Code { get; set; }
    }    
}
