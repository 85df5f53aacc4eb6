/*
 * Request contract for a security's rating history by ISIN and date range. It has sort, flags and
 * bond and company rating selectors. Dump renders all seven fields as "¤"-separated pairs.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RatingService.Contracts {
	[DataContract]
	public class GetSecurityRatingsHistoryRequest : IRequestModel, ISupportDump {
		[DataMember(Order=1)]
		public string isin { get; set; }

		[DataMember(Order=2)]
		public string dateFrom { get; set; }

		[DataMember(Order=3)]
		public string dateTo { get; set; }

		/// <summary>
		/// sort is a non-nullable int that defaults to 0. flags below is Int32? and may stay unset.
		/// </summary>
		[DataMember(Order=4)]
		public int sort { get; set; }

		[DataMember(Order=5)]
		public Int32? flags { get; set; }

		[DataMember(Order=6)]
		public string bondRatings { get; set; }

		[DataMember(Order=7)]
		public string companyRatings { get; set; }

		/// <summary>
		/// All seven pairs are written in DataMember order, with "¤" between each and none after
		/// companyRatings.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("isin="); isin.Dump(outSb); outSb.Append("¤");
			outSb.Append("dateFrom="); dateFrom.Dump(outSb); outSb.Append("¤");
			outSb.Append("dateTo="); dateTo.Dump(outSb); outSb.Append("¤");
			outSb.Append("sort="); sort.Dump(outSb); outSb.Append("¤");
			outSb.Append("flags="); flags.Dump(outSb); outSb.Append("¤");
			outSb.Append("bondRatings="); bondRatings.Dump(outSb); outSb.Append("¤");
			outSb.Append("companyRatings="); companyRatings.Dump(outSb);
		}
	}
}
