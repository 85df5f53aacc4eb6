/*
 * Request contract with a single issue identifier. Dump renders it as one "isin=" pair.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetEquityRiskRateRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Идентификатор выпуска
        /// </summary>
        [DataMember(Order = 1)]
		public string isin { get; set; }


        /// <summary>
        /// With only one field there is no "¤" separator.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("isin="); isin.Dump(outSb);
        }
    }
}
