/*
 * Serializable request made of a symbol, a date string, a nullable register flag and two coupon
 * settings. Dump writes these in declaration order as name=value pairs joined by ¤.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class GetDateOptionsRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String symbol { get; set; }

        [DataMember(Order = 2)]
        public String date { get; set; }

        /// <summary>
        /// Nullable, so leaving it unset sends null, which is distinct from false.
        /// </summary>
        [DataMember(Order = 3)]
        public bool? isCloseRegister { get; set; }

        [DataMember(Order = 4)]
        public String couponForecast { get; set; }

        [DataMember(Order = 5)]
        public String couponBinding { get; set; }


        /// <summary>
        /// No separator follows couponBinding, so the output ends with its value.
        /// </summary>
        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("symbol=");symbol.Dump(outSb);outSb.Append("¤");
            outSb.Append("date=");date.Dump(outSb);outSb.Append("¤");
            outSb.Append("isCloseRegister=");isCloseRegister.Dump(outSb);outSb.Append("¤");
            outSb.Append("couponForecast=");couponForecast.Dump(outSb);outSb.Append("¤");
            outSb.Append("couponBinding=");couponBinding.Dump(outSb);
        }
    }
}
