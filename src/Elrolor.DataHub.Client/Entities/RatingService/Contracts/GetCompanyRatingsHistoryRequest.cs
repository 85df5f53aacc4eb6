/*
 * Request contract for a company's rating history: an id and its type, a date range, a sort value
 * and a ratings selector. Dump serializes these as "¤"-separated pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RatingService.Contracts {
	[DataContract]
	public class GetCompanyRatingsHistoryRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string id { get; set; }

		[DataMember(Order=2)]
		public string idType { get; set; }

		[DataMember(Order=3)]
		public string dateFrom { get; set; }

		[DataMember(Order=4)]
		public string dateTo { get; set; }

		[DataMember(Order=5)]
		public int sort { get; set; }

		[DataMember(Order=6)]
		public string ratings { get; set; }

		/// <summary>
		/// Pairs follow DataMember order and have no trailing separator.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("id="); id.Dump(outSb); outSb.Append("¤");
			outSb.Append("idType="); idType.Dump(outSb); outSb.Append("¤");
			outSb.Append("dateFrom="); dateFrom.Dump(outSb); outSb.Append("¤");
			outSb.Append("dateTo="); dateTo.Dump(outSb); outSb.Append("¤");
			// sort is a plain int, so it is always written and is 0 when unset.
			outSb.Append("sort="); sort.Dump(outSb); outSb.Append("¤");
			outSb.Append("ratings="); ratings.Dump(outSb);
		}
	}
}
