/*
 * Request model for the RUPrice history-columns call. The client puts filter into the query string
 * only when it is non-null, and Dump appends it to a caller's StringBuilder as one name=value
 * entry.
 */
using System.Runtime.Serialization;
using System.Text;

using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RUPriceService.Contracts
{    
    [DataContract]
    public class GetHistoryColumnsRequest : IRequestModel, ISupportDump
    {                
                
            [DataMember(Order = 1)]
            public string filter { get; set; }
                

        #region Dump
        public void Dump(StringBuilder outSb)
        {           
                        
                    outSb.Append("filter=");               
                    filter.Dump(outSb);  
                        
        }
        #endregion   
    }    
}
