/*
 * Data contract for option parameters: CFI code, underlying symbol, strike price and an error
 * text. ExpirationDate is a string, not a DateTime, so no date parsing happens when it is read.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class OptionParamsResponse
    {

            
        [DataMember(Order = 1)]  
        public String CfiCode {get; set;}
        [DataMember(Order = 2)]
        public String ExpirationDate { get; set; }

        /// <summary>
        /// Null when no strike price was sent.
        /// </summary>
        [DataMember(Order = 3)]  
        public Nullable<decimal> StrikePrice {get; set;}
            
            
        [DataMember(Order = 4)]  
        public String UnderlyingSymbol {get; set;}
        
        [DataMember(Order = 5)]
        public String Error { get; set; }

    }
}
