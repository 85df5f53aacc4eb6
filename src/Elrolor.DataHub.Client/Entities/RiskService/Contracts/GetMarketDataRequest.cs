/*
 * Request contract for market risk data over a set of ids on a calculation date. It carries offer
 * and frozen-date switches, an edition and a risk country, and Dump writes all six as
 * "¤"-separated pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts {
	[DataContract]
	public class GetMarketRiskDataRequest : IRequestModel, ISupportDump {
		/// <summary>
		/// Several identifiers travel in this one string. The contract does not split them.
		/// </summary>
		[DataMember(Order=1)]
		public string ids { get; set; }

		[DataMember(Order=2)]
		public string calcDate { get; set; }

		[DataMember(Order=3)]
		public bool offerEnable { get; set; }

		/// <summary>
		/// Here useFrozenDates is a plain bool, unlike the bool? in GetRule421Request, so it always
		/// has a value.
		/// </summary>
		[DataMember(Order=4)]
		public bool useFrozenDates { get; set; }

		[DataMember(Order=5)]
		public string edition { get; set; }

		[DataMember(Order=6)]
		public string bBCountry { get; set; }

		/// <summary>
		/// Pairs follow DataMember order, with no separator after bBCountry.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("ids="); ids.Dump(outSb); outSb.Append("¤");
			outSb.Append("calcDate="); calcDate.Dump(outSb); outSb.Append("¤");
			outSb.Append("offerEnable="); offerEnable.Dump(outSb); outSb.Append("¤");
			outSb.Append("useFrozenDates="); useFrozenDates.Dump(outSb); outSb.Append("¤");
			outSb.Append("edition="); edition.Dump(outSb); outSb.Append("¤");
			outSb.Append("bBCountry="); bBCountry.Dump(outSb);
		}
	}
}
