/*
 * Request contract for rating history over a date range with an optional sort and a filter. The
 * System import supplies Int32 for the nullable sort.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RatingService.Contracts {
	[DataContract]
	public class GetRatingsHistoryRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string dateFrom { get; set; }

		[DataMember(Order=2)]
		public string dateTo { get; set; }

		/// <summary>
		/// Unlike the int sort in GetCompanyRatingsHistoryRequest, this one is Int32?, so it may be
		/// left unset. Dump receives it as is.
		/// </summary>
		[DataMember(Order=3)]
		public Int32? sort { get; set; }

		[DataMember(Order=4)]
		public string filter { get; set; }

		public void Dump(StringBuilder outSb) {
			outSb.Append("dateFrom="); dateFrom.Dump(outSb); outSb.Append("¤");
			outSb.Append("dateTo="); dateTo.Dump(outSb); outSb.Append("¤");
			outSb.Append("sort="); sort.Dump(outSb); outSb.Append("¤");
			outSb.Append("filter="); filter.Dump(outSb);
		}
	}
}
