/*
 * Data contract for a VaR matrix result: an array of VarMatrixElement entries followed by an Error
 * string, serialized as members 1 and 2.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class VarMatrixResponse 
    {
        [DataMember(Order = 1)]
        public VarMatrixElement[] Elements { get; set; }
        
        [DataMember(Order = 2)]
        public string Error { get; set; }
    }    
}
