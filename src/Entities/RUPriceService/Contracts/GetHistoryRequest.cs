/*
 * Request model with five parameters, whose DataMember orders fix their sequence for the
 * data-contract serializers. Dump writes the request as text by appending each parameter as
 * name=value through the DumpExtensions overloads. The parameters are separated by ¤, with no
 * separator after the last.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RUPriceService.Contracts
{    
    [DataContract]
    public class GetHistoryRequest : IRequestModel, ISupportDump
    {                
                
            [DataMember(Order = 1)]
            public List<string> ids { get; set; }
                
                
            [DataMember(Order = 2)]
            public List<string> fields { get; set; }
                
                
            [DataMember(Order = 3)]
            public string dateFrom { get; set; }
                
                
            [DataMember(Order = 4)]
            public string dateTo { get; set; }
                
                
            [DataMember(Order = 5)]
            public int? version { get; set; }
                

        #region Dump
        /// <summary>
        /// For ids a and b, dateFrom x, version 3 and the rest null, the text is
        /// ids=a,b¤fields=¤dateFrom=x¤dateTo=¤version=3. Null and empty values both leave nothing
        /// after the = sign.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {           
                        
                    outSb.Append("ids=");               
                    ids.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("fields=");               
                    fields.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("dateFrom=");               
                    dateFrom.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("dateTo=");               
                    dateTo.Dump(outSb);  
                    outSb.Append("¤");
                        
                    outSb.Append("version=");               
                    version.Dump(outSb);  
                        
        }
        #endregion   
    }    
}
