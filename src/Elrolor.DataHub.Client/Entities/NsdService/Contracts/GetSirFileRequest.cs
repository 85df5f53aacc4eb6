/*
 * Request contract with one date field. Dump writes it as a single "date=" pair.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.NsdService.Contracts {
	[DataContract]
	public class GetSirFileRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string date { get; set; }

		public void Dump(StringBuilder outSb) {
			outSb.Append("date="); date.Dump(outSb);
		}
	}
}
