/*
 * Data contract for one element of a VaR matrix. It pairs a First and a Second item, each with its
 * integer type, for a model and a date, and adds nullable EMAcov and Cor values.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{    
    [DataContract]
    public class VarMatrixElement 
    {
        /// <summary>
        /// ModelId, Date and the two type codes are non-nullable, so if the payload omits them they
        /// keep their defaults of 0 and DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 1)]
        public long ModelId { get; set; }
        
        [DataMember(Order = 2)]
        public DateTime Date { get; set; }
        
        [DataMember(Order = 3)]
        public string First { get; set; }
        
        [DataMember(Order = 4)]
        public int FirstType { get; set; }
        
        [DataMember(Order = 5)]
        public string Second { get; set; }
        
        [DataMember(Order = 6)]
        public int SecondType { get; set; }
        
        [DataMember(Order = 7)]
        public decimal? EMAcov { get; set; }
        
        [DataMember(Order = 8)]
        public decimal? Cor { get; set; }
    }    
}
