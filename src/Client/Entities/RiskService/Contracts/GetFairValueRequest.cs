/*
 * Request contract for a fair-value lookup by issue identifier and date. It has a price type and
 * three boolean switches. Dump writes each field as a name=value pair in DataMember order.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetFairValueRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Идентификатор выпуска
        /// </summary>
        [DataMember(Order = 1)]
		public string symbol { get; set; }

        /// <summary>
        /// Дата обращения
        /// </summary>
        [DataMember(Order = 2)]
		public string date { get; set; }

        /// <summary>
        /// Тип цены
        /// </summary>
        [DataMember(Order = 3)]
		public string priceType { get; set; }

        /// <summary>
        /// Учитывать признак закрытия регистра
        /// </summary>
        [DataMember(Order = 4)]
		public bool isCloseRegister { get; set; }

        /// <summary>
        /// Признак процентов
        /// </summary>
        [DataMember(Order = 5)]
		public bool isPercent { get; set; }

        /// <summary>
        /// Признак Ignore Accrued Int
        /// </summary>
        [DataMember(Order = 6)]
		public bool ignoreAccruedInt { get; set; }

        /// <summary>
        /// Pairs are joined by "¤" placed after every pair except the last. The output looks like
        /// "symbol=…¤date=…¤priceType=…¤isCloseRegister=…¤isPercent=…¤ignoreAccruedInt=…", with the
        /// six pairs in DataMember order. Keep this order and the separators in step with any new
        /// field.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("symbol="); symbol.Dump(outSb); outSb.Append("¤");
            outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
            outSb.Append("priceType="); priceType.Dump(outSb); outSb.Append("¤");
            outSb.Append("isCloseRegister="); isCloseRegister.Dump(outSb); outSb.Append("¤");
            outSb.Append("isPercent="); isPercent.Dump(outSb); outSb.Append("¤");
            // The last pair has no trailing "¤", so the dump ends with the value itself.
            outSb.Append("ignoreAccruedInt="); ignoreAccruedInt.Dump(outSb);
        }
    }
}
