/*
 * Request contract for option values of an id on a date with a fields selector. Dump writes three
 * "¤"-separated pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts {
	[DataContract]
	public class GetOptionValuesRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string id { get; set; }

		[DataMember(Order=2)]
		public string date { get; set; }

		[DataMember(Order=3)]
		public string fields { get; set; }

		/// <summary>
		/// The order is id, date, fields, and "¤" appears only between pairs.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("id="); id.Dump(outSb); outSb.Append("¤");
			outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
			outSb.Append("fields="); fields.Dump(outSb);
		}
	}
}
