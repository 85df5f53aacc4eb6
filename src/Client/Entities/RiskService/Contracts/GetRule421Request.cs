/*
 * Request contract carrying an issue, a date, an optional frozen-dates switch and the issuer's
 * risk country. Dump serializes all four as "¤"-separated name=value pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetRule421Request : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Идентификатор выпуска
        /// </summary>
        [DataMember(Order = 1)]
		public string isin { get; set; }

        /// <summary>
        /// Дата обращения
        /// </summary>
        [DataMember(Order = 2)]
		public string date { get; set; }

        /// <summary>
        /// Использовать даты "Замороженного риск-калькулятора"
        /// </summary>
        [DataMember(Order = 3)]
		public bool? useFrozenDates { get; set; }

        /// <summary>
        /// Страна риска эмитента
        /// </summary>
        [DataMember(Order = 4)]
		public string bBCountry { get; set; }

        /// <summary>
        /// Output order follows the DataMember order. The shape is
        /// "isin=…¤date=…¤useFrozenDates=…¤bBCountry=…".
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("isin="); isin.Dump(outSb); outSb.Append("¤");
            outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
            // useFrozenDates is a bool?, so a caller can leave it unset instead of false. The
            // nullable value is passed to Dump unchanged.
            outSb.Append("useFrozenDates="); useFrozenDates.Dump(outSb); outSb.Append("¤");
            outSb.Append("bBCountry="); bBCountry.Dump(outSb);
        }
    }
}
