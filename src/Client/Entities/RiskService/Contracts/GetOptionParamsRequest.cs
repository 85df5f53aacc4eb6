/*
 * Request contract with one issue symbol. Dump writes it as a single "symbol=" pair.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts
{
    [DataContract]
    public class GetOptionParamsRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Идентификатор выпуска
        /// </summary>
        [DataMember(Order = 1)]
		public string symbol { get; set; }

        /// <summary>
        /// A single field means no "¤" separator is written.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("symbol="); symbol.Dump(outSb);
        }
    }
}
