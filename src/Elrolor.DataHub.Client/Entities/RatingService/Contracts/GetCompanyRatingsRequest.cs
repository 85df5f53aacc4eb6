/*
 * Request contract for a company's ratings on a date. It holds an id, its type and a filter, and
 * Dump renders them as "¤"-separated pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RatingService.Contracts {
	[DataContract]
	public class GetCompanyRatingsRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string id { get; set; }

		[DataMember(Order=2)]
		public string idType { get; set; }

		[DataMember(Order=3)]
		public string date { get; set; }

		[DataMember(Order=4)]
		public string filter { get; set; }

		/// <summary>
		/// The order is id, idType, date, filter, with "¤" only between pairs.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("id="); id.Dump(outSb); outSb.Append("¤");
			outSb.Append("idType="); idType.Dump(outSb); outSb.Append("¤");
			outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
			outSb.Append("filter="); filter.Dump(outSb);
		}
	}
}
