/*
 * Serializable result for date options. It carries an error text first, then coupon, offer, face
 * value, accrued interest, listing and coupon-sum figures, all nullable.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class DateOptionsResponse
    {
        /// <summary>
        /// Here Error is member 1, while in the currency rate result it is member 2. Member order
        /// is fixed separately for each contract.
        /// </summary>
        [DataMember(Order = 1)]
        public String Error { get; set; }

        /// <summary>
        /// Each figure is nullable, so a missing value can be sent as null rather than as zero.
        /// </summary>
        [DataMember(Order = 2)]
        public DateTime? CouponDate { get; set; }

        [DataMember(Order = 3)]
        public int? CouponPeriod { get; set; }

        [DataMember(Order = 4)]
        public decimal? CouponRate { get; set; }

        [DataMember(Order = 5)]
        public decimal? PayPerBond { get; set; }

        [DataMember(Order = 6)]
        public DateTime? OfferDate { get; set; }

        [DataMember(Order = 7)]
        public decimal? BuyBackPrice { get; set; }

        [DataMember(Order = 8)]
        public decimal? CurrentFacevalue { get; set; }

        [DataMember(Order = 9)]
        public decimal? AccruedInterest { get; set; }

        [DataMember(Order = 10)]
        public int? ListingLevel { get; set; }

        [DataMember(Order = 11)]
        public decimal? SumCouponsMty { get; set; }

        [DataMember(Order = 12)]
        public decimal? SumCouponsOffer { get; set; }

    }
}
