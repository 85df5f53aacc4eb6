/*
 * Request contract for liquidity parameters of an issue on a date for a given operation. Dump
 * renders id, date and operation as "¤"-separated pairs.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.RiskService.Contracts {
	[DataContract]
	public class GetLiquidityParamsRequest : IRequestModel, ISupportDump {
		/// <summary>
		/// Идентификатор выпуска
		/// </summary>
		[DataMember(Order=1)]
		public String id { get; set; }

		/// <summary>
		/// Дата обращения
		/// </summary>
		[DataMember(Order=2)]
		public String date { get; set; }

		/// <summary>
		/// Операция(0 - покупка, 1 - продажа)
		/// </summary>
		[DataMember(Order=3)]
		public Int32 operation { get; set; }

		/// <summary>
		/// operation is a non-nullable Int32, so it is always written and is 0 when unset.
		/// </summary>
		public void Dump(StringBuilder outSb) {
			outSb.Append("id="); id.Dump(outSb); outSb.Append("¤");
			outSb.Append("date="); date.Dump(outSb); outSb.Append("¤");
			outSb.Append("operation="); operation.Dump(outSb);
		}
	}
}
