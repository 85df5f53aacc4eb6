/*
 * Request contract for a risk group lookup: ISIN, date and edition texts, an integer funding
 * value, a flag and an optional flag. Dump writes all six as a text form.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetRiskGroupRequest : IRequestModel, ISupportDump
    {

            
        [DataMember(Order = 1)]  
        public String isin {get; set;}
            
            
        [DataMember(Order = 2)]  
        public String date {get; set;}
            
            
        [DataMember(Order = 3)]  
        public Int32 funding {get; set;}
            
            
        [DataMember(Order = 4)]  
        public Boolean offerEnable {get; set;}
            
            
        [DataMember(Order = 5)]  
        public Nullable<Boolean> useFrozenDates {get; set;}
            
            
        [DataMember(Order = 6)]  
        public String edition {get; set;}
        
        /// <summary>
        /// Appends name=value pairs in declared order, separated by "¤" with none after the last.
        /// Each value goes through its type's Dump extension. For example, output begins
        /// "isin=...¤date=...¤funding=...".
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("isin=");
            isin.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("date=");
            date.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("funding=");
            funding.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("offerEnable=");
            offerEnable.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("useFrozenDates=");
            useFrozenDates.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("edition=");
            edition.Dump(outSb);                        
        }
    }
}
