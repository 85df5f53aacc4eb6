/*
 * Request model for the VaR matrix call: an optional date string and model id, serialized as
 * members 1 and 2 and dumped as date=…¤modelId=… into a caller's StringBuilder.
 */
using System.Runtime.Serialization;
using System.Text;

using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class GetVarMatrixRequest : IRequestModel, ISupportDump
    {                
                
            [DataMember(Order = 1)]
            public string date { get; set; }
                
                
            /// <summary>
            /// This is nullable so the id can be omitted, whereas each response element carries
            /// ModelId as a non-nullable long.
            /// </summary>
            [DataMember(Order = 2)]
            public long? modelId { get; set; }
                

        #region Dump
        public void Dump(StringBuilder outSb)
        {           
                        
                    outSb.Append("date=");               
                    date.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("modelId=");               
                    modelId.Dump(outSb);  
                        
        }
        #endregion   
    }    
}
