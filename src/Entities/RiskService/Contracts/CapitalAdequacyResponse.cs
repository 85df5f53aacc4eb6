/*
 * Data contract for a capital-adequacy result: document identifiers, a repo discount, an array of
 * CARule entries and an Error text, all nullable or reference types so any of them may be missing.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class CapitalAdequacyResponse 
    {
        [DataMember(Order = 1)]
        public long? IdDoc { get; set; }
        
        [DataMember(Order = 2)]
        public string DocShortName { get; set; }
        
        [DataMember(Order = 3)]
        public decimal? RepoDiscount { get; set; }
        
        [DataMember(Order = 4)]
        public CARule[] Rules { get; set; }
        
        [DataMember(Order = 5)]
        public string Error { get; set; }
    }    
}
