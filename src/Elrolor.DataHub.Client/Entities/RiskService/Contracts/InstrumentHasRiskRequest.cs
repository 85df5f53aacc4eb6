/*
 * Request contract asking whether an issue has a given risk type on a date for an edition. Dump
 * serializes the four fields as "¤"-separated pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts {
	[DataContract]
	public class InstrumentHasRiskRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string isin { get; set; }

		[DataMember(Order=2)]
		public string date { get; set; }

		[DataMember(Order=3)]
		public string riskType { get; set; }

		[DataMember(Order=4)]
		public string edition { get; set; }

		/// <summary>
		/// The output is "isin=…¤date=…¤riskType=…¤edition=…", following DataMember order without a
		/// trailing separator.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("isin="); isin.Dump(outSb); outSb.Append("¤");
			outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
			outSb.Append("riskType="); riskType.Dump(outSb); outSb.Append("¤");
			outSb.Append("edition="); edition.Dump(outSb);
		}
	}
}
