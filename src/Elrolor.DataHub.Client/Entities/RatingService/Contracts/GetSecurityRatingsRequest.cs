/*
 * Request contract for a security's ratings on a date, selected by ISIN and filter. Dump writes
 * three "¤"-separated pairs.
 */
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RatingService.Contracts {
	[DataContract]
	public class GetSecurityRatingsRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string isin { get; set; }

		[DataMember(Order=2)]
		public string date { get; set; }

		[DataMember(Order=3)]
		public string filter { get; set; }

		/// <summary>
		/// The order is isin, date, filter, with no trailing separator.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("isin="); isin.Dump(outSb); outSb.Append("¤");
			outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
			outSb.Append("filter="); filter.Dump(outSb);
		}
	}
}
