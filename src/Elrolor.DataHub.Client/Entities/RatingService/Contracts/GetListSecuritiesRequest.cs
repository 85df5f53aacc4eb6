/*
 * Request contract with one filter string. Dump emits it as a single "filter=" pair.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RatingService.Contracts {
	[DataContract]
	public class GetListSecuritiesRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string filter { get; set; }

		public void Dump(StringBuilder outSb) {
			outSb.Append("filter="); filter.Dump(outSb);
		}
	}
}
