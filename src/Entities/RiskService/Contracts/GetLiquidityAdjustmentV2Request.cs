/*
 * Request contract with an id and a date string, serialized in that order. Dump appends "id=" and
 * "date=" pairs joined by a single '\x00A4' to the given StringBuilder.
 */
using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetLiquidityAdjustmentV2Request : IRequestModel, ISupportDump
    {
        /// <summary>
        /// ID фиктула
        /// </summary>
        [DataMember(Order = 1)]
        public string id { get; set; }


        /// <summary>
        /// Дата на которую запрашиваются рейтинги
        /// </summary>
        [DataMember(Order = 2)]
        public string date { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("id=");
            id.Dump(outSb);
            // There is one separator between the two pairs and none at the end.
            outSb.Append('\x00A4');
            outSb.Append("date=");
            date.Dump(outSb);
        }
    }
}
