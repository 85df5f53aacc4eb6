/*
 * Data contract for one VaR data row with fifteen members serialized in Order 1 to 15. These are
 * integer type codes, long identifiers, a currency string, nine nullable decimals and an Error
 * string.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class VarDataResponse 
    {
        /// <summary>
        /// Every value member is nullable, so a row may omit any of them and they read as null
        /// rather than as a default 0.
        /// </summary>
        [DataMember(Order = 1)]
        public int? TypeRF { get; set; }
        
        [DataMember(Order = 2)]
        public long? RF { get; set; }
        
        [DataMember(Order = 3)]
        public string CUR { get; set; }
        
        [DataMember(Order = 4)]
        public int? Type_RFC { get; set; }
        
        [DataMember(Order = 5)]
        public long? RFC { get; set; }
        
        [DataMember(Order = 6)]
        public decimal? RO_ISIN { get; set; }
        
        [DataMember(Order = 7)]
        public decimal? RO_CUR { get; set; }
        
        [DataMember(Order = 8)]
        public decimal? Sigma_RF { get; set; }
        
        [DataMember(Order = 9)]
        public decimal? Sigma_RFC { get; set; }
        
        [DataMember(Order = 10)]
        public decimal? Cor_RF_RFC { get; set; }
        
        [DataMember(Order = 11)]
        public decimal? VaR_mult { get; set; }
        
        [DataMember(Order = 12)]
        public decimal? ES_mult { get; set; }
        
        [DataMember(Order = 13)]
        public decimal? Unit_ISIN { get; set; }
        
        [DataMember(Order = 14)]
        public decimal? Unit_CUR { get; set; }
        
        /// <summary>
        /// This is a plain string placed after all data members as Order 15, and it is null when
        /// not set.
        /// </summary>
        [DataMember(Order = 15)]
        public string Error { get; set; }
    }    
}
