using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetRiskDateRequest : IRequestModel, ISupportDump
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
        /// Допуск оферт
        /// </summary>
        [DataMember(Order = 3)]
		public bool offerEnable { get; set; }

        /// <summary>
        /// Выпуск риск-калькулятора
        /// </summary>
        [DataMember(Order = 4)]
		public string edition { get; set; }

        /// <summary>
        /// Дата, до которой принимать значения из НСД (ограниченный режим)
        /// </summary>
        [DataMember(Order = 5)]
		public string endDate { get; set; }

        public void Dump(StringBuilder outSb)
        {
            outSb.Append("isin="); isin.Dump(outSb); outSb.Append("¤");
            outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
            outSb.Append("offerEnable="); offerEnable.Dump(outSb); outSb.Append("¤");
            outSb.Append("edition="); edition.Dump(outSb); outSb.Append("¤");
            outSb.Append("endDate="); endDate.Dump(outSb);
        }
    }
}
