/*
 * Data contract for instrument parameters with seventeen ordered members. The non-nullable members
 * (LotSize, CurrencyRate, Price, Point, InstrumentType) read as 0 when absent. The
 * Nullable<decimal> members read as null. The Order values 1 to 17 fix the serialized sequence.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class PfiParamsResponse
    {
        [DataMember(Order = 1)]
        public String IsinBase { get; set; }

        [DataMember(Order = 2)]
        public String CurrencyCode { get; set; }

        [DataMember(Order = 3)]
        public Int32 LotSize { get; set; }

        /// <summary>
        /// Kept as a string, not a DateTime.
        /// </summary>
        [DataMember(Order = 4)]
        public String ExpirationDate { get; set; }

        [DataMember(Order = 5)]
        public Decimal CurrencyRate { get; set; }

        [DataMember(Order = 6)]
        public Decimal Price { get; set; }

        [DataMember(Order = 7)]
        public Decimal Point { get; set; }

        /// <summary>
        /// Error sits at Order 8, between the core fields and the optional ones.
        /// </summary>
        [DataMember(Order = 8)]
        public String Error { get; set; }
        [DataMember(Order = 9)]
        public Nullable<decimal> Nominal { get; set; }

        [DataMember(Order = 10)]
        public Nullable<decimal> MarketPrice { get; set; }

        [DataMember(Order = 11)]
        public Nullable<decimal> AccruedInterest { get; set; }

        [DataMember(Order = 12)]
        public Nullable<decimal> DeliveryAi { get; set; }

        [DataMember(Order = 13)]
        public Nullable<decimal> ConversionFactor { get; set; }
        /// <summary>
        /// A plain integer, so it reads as 0 when absent.
        /// </summary>
        [DataMember(Order = 14)]
        public Int32 InstrumentType { get; set; }
        [DataMember(Order = 15)]
        public Nullable<decimal> IsinBaseRate { get; set; }
        [DataMember(Order = 16)]
        public String RatePeriod { get; set; }

        [DataMember(Order = 17)]
        public Nullable<decimal> QuotationPrice { get; set; }

    }
}
