/*
 * Request contract for amortisations: ISIN, date and edition texts, two flags, and an optional
 * grouping flag. Dump writes a readable text form of the request.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetAmortisationsRequest : IRequestModel, ISupportDump
    {

            
        [DataMember(Order = 1)]  
        public String isin {get; set;}
            
            
        [DataMember(Order = 2)]  
        public Boolean currentOnly {get; set;}
            
            
        [DataMember(Order = 3)]  
        public Boolean offerEnable {get; set;}
            
            
        [DataMember(Order = 4)]  
        public String date {get; set;}
            
            
        [DataMember(Order = 5)]  
        public Nullable<Boolean> groupByPeriods {get; set;}
            
            
        [DataMember(Order = 6)]  
        public String edition {get; set;}
        
        /// <summary>
        /// Writes the six members in declared order as name=value pairs joined by "¤", with no
        /// trailing separator. Each value is written by the Dump extension for its type. For
        /// example, the output starts "isin=...¤currentOnly=...¤offerEnable=...".
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("isin=");
            isin.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("currentOnly=");
            currentOnly.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("offerEnable=");
            offerEnable.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("date=");
            date.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("groupByPeriods=");
            // groupByPeriods is a Nullable<bool>, so the Dump overload for nullable values writes
            // it.
            groupByPeriods.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("edition=");
            edition.Dump(outSb);                        
        }
    }
}
