using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetCapitalAdequacyParamsRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// ID контрагента
        /// </summary>
        [DataMember(Order = 1)]
        public string id { get; set; }


        /// <summary>
        /// Дата на которую необходимо получить информацию
        /// </summary>
        [DataMember(Order = 2)]
        public string date { get; set; }


        /// <summary>
        /// Брать фиксированные даты, не смотря на дату сайза
        /// </summary>
        [DataMember(Order = 3)]
        public bool? useFrozenDates { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("id=");
            id.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("date=");
            date.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("useFrozenDates=");
            useFrozenDates.Dump(outSb);
        }
    }
}
