/*
 * Request contract naming an issue, a date and a risk-calculator edition. Dump renders the three
 * as "¤"-separated name=value pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetNominalCurrencyRequest : IRequestModel, ISupportDump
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
        /// Выпуск риск-калькулятора
        /// </summary>
        [DataMember(Order = 3)]
		public string edition { get; set; }

        /// <summary>
        /// Fields are written in DataMember order: isin, then date, then edition.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("isin="); isin.Dump(outSb); outSb.Append("¤");
            outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
            // The final pair gets no separator after it.
            outSb.Append("edition="); edition.Dump(outSb);
        }
    }
}
