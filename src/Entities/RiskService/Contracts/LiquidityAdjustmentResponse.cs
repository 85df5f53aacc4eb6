/*
 * Data contract for one liquidity-adjustment result row. It holds an identifier, nullable numeric
 * inputs, a currency, the formula text and id, and an Error string, serialized in Order 1 to 8.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class LiquidityAdjustmentResponse 
    {
        [DataMember(Order = 1)]
        public string ID { get; set; }
        
        /// <summary>
        /// All numeric members are nullable, so a row with missing values still deserializes
        /// without a default 0.
        /// </summary>
        [DataMember(Order = 2)]
        public decimal? Mean_Omega { get; set; }
        
        [DataMember(Order = 3)]
        public decimal? Face_value { get; set; }
        
        [DataMember(Order = 4)]
        public string Currency { get; set; }
        
        [DataMember(Order = 5)]
        public decimal? Currency_rate { get; set; }
        
        [DataMember(Order = 6)]
        public string Formula { get; set; }
        
        [DataMember(Order = 7)]
        public int? Formula_ID { get; set; }
        
        [DataMember(Order = 8)]
        public string Error { get; set; }
    }    
}
