/*
 * Request model for the VaR data call, carrying seven optional inputs in data-contract order. Dump
 * writes them into a StringBuilder as name=value entries joined by ¤, in the same order as their
 * Order numbers.
 */
using System.Runtime.Serialization;
using System.Text;

using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class GetVarDataRequest : IRequestModel, ISupportDump
    {                
                
            /// <summary>
            /// Every member is a reference type or a nullable value, so a caller may leave any of
            /// them unset, and null stays distinct from 0 or false.
            /// </summary>
            [DataMember(Order = 1)]
            public string id { get; set; }
                
                
            [DataMember(Order = 2)]
            public string date { get; set; }
                
                
            [DataMember(Order = 3)]
            public decimal? alpha { get; set; }
                
                
            [DataMember(Order = 4)]
            public int? t_var { get; set; }
                
                
            [DataMember(Order = 5)]
            public string fields { get; set; }
                
                
            [DataMember(Order = 6)]
            public long? modelId { get; set; }
                
                
            [DataMember(Order = 7)]
            public bool? CurRisk { get; set; }
                

        #region Dump
        /// <summary>
        /// Appends all seven members in declaration order, so even a request with only id set lists
        /// every name, as in id=…¤date=…¤…¤CurRisk=…. How each value is rendered, null included, is
        /// up to the Dump extensions from Utils.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {           
                        
                    outSb.Append("id=");               
                    id.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("date=");               
                    date.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("alpha=");               
                    alpha.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("t_var=");               
                    t_var.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("fields=");               
                    fields.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("modelId=");               
                    modelId.Dump(outSb);  
                    outSb.Append("¤");
                        
                    // This is the last entry, so no ¤ follows it and a dump never ends with a
                    // separator.
                    outSb.Append("CurRisk=");               
                    CurRisk.Dump(outSb);  
                        
        }
        #endregion   
    }    
}
