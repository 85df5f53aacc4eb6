/*
 * Request model for the RUPrice securities list with two optional values. The client sends each
 * one as a query parameter only when it is non-null, and Dump writes them as name=value entries
 * separated by ¤.
 */
using System.Runtime.Serialization;
using System.Text;

using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RUPriceService.Contracts
{    
    [DataContract]
    public class GetSecuritiesListRequest : IRequestModel, ISupportDump
    {                
                
            [DataMember(Order = 1)]
            public string actual_date { get; set; }
                
                
            [DataMember(Order = 2)]
            public int? version { get; set; }
                

        #region Dump
        public void Dump(StringBuilder outSb)
        {           
                        
                    outSb.Append("actual_date=");               
                    actual_date.Dump(outSb);  
                    // ¤ separates the entries and none follows the last one, so a dump reads
                    // actual_date=…¤version=….
                    outSb.Append("¤");
                        
                    outSb.Append("version=");               
                    version.Dump(outSb);  
                        
        }
        #endregion   
    }    
}
