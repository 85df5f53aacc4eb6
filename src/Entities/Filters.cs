/*
 * Request models for archive-service queries: bond yields, currency rates, company scoring data,
 * multi-instrument history and cash currency rates. Each carries its parameters as DataMember
 * properties. Dump writes them as name=value pairs separated by ¤, in DataMember Order sequence,
 * into a StringBuilder owned by the caller. Dates, instruments and fields travel as plain strings,
 * so no parsing or validation happens here.
 */
using System.Runtime.Serialization;
using System.Text;
using Elrolor.DataHub.Entities.BondService.Contracts;

namespace Elrolor.DataHub.Entities.ArchiveService.Contracts
{
    [DataContract]
    public class GetBondYieldsRequest : IRequestModel, ISupportDump
	{
		/// <summary>
		/// issId is a non-nullable long, so an unset value is 0, not null.
		/// </summary>
		[DataMember(Order=1)]
		public long issId { get; set;}

		[DataMember(Order=2)]
		public string isin { get; set;}

		[DataMember(Order=3)]
		public string date { get; set;}

		/// <summary>
		/// mode is a plain int that defaults to 0, and the meaning of its values is not defined
		/// here.
		/// </summary>
		[DataMember(Order=4)]
		public int mode { get; set;}
	
		[DataMember(Order=5)]
		public string fields { get; set;}

		public void Dump(StringBuilder outSb)
		{
		outSb.Append("issId=");
		this.issId.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("isin=");
		this.isin.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("date=");
		this.date.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("mode=");
		this.mode.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("fields=");
		this.fields.Dump(outSb);
		}
		
    }
    [DataContract]
    public class GetCurrencyRateRequest : IRequestModel, ISupportDump
	{
		[DataMember(Order=1)]
		public string from { get; set;}

		[DataMember(Order=2)]
		public string to { get; set;}

		[DataMember(Order=3)]
		public string date { get; set;}

		public void Dump(StringBuilder outSb)
		{
		outSb.Append("from=");
		this.from.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("to=");
		this.to.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("date=");
		this.date.Dump(outSb);
		}
		
    }
    [DataContract]
    public class GetCompanyScoringDataRequest : IRequestModel, ISupportDump
	{
		[DataMember(Order=1)]
		public string id { get; set;}

		[DataMember(Order=2)]
		public string dateFrom { get; set;}

		[DataMember(Order=3)]
		public string dateTo { get; set;}

		/// <summary>
		/// sortDirection is nullable, so it can stay null, and the int? overload of Dump receives
		/// it.
		/// </summary>
		[DataMember(Order=4)]
		public int ? sortDirection { get; set;}

		public void Dump(StringBuilder outSb)
		{
		outSb.Append("id=");
		this.id.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("dateFrom=");
		this.dateFrom.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("dateTo=");
		this.dateTo.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("sortDirection=");
		this.sortDirection.Dump(outSb);
		}
		
    }
    [DataContract]
    public class GetMultiHistoryRequest : IRequestModel, ISupportDump
	{
		[DataMember(Order=1)]
		public string instruments { get; set;}

		[DataMember(Order=2)]
		public string fields { get; set;}

		[DataMember(Order=3)]
		public string dateFrom { get; set;}

		[DataMember(Order=4)]
		public string dateTo { get; set;}

		[DataMember(Order=5)]
		public string step { get; set;}

		/// <summary>
		/// isParallel, grouping, filterByPrice and filterByTime are int? rather than bool. Each can
		/// therefore be null, zero or another number.
		/// </summary>
		[DataMember(Order=6)]
		public int ? isParallel { get; set;}

		[DataMember(Order=7)]
		public int ? grouping { get; set;}

		[DataMember(Order=8)]
		public string sort { get; set;}

		[DataMember(Order=9)]
		public int ? filterByPrice { get; set;}

		[DataMember(Order=10)]
		public int ? filterByTime { get; set;}

		/// <summary>
		/// Writes all ten members in Order 1 to 10, with each pair but the last followed by ¤.
		/// Adding a member means adding both the separator and the new pair here.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
		outSb.Append("instruments=");
		this.instruments.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("fields=");
		this.fields.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("dateFrom=");
		this.dateFrom.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("dateTo=");
		this.dateTo.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("step=");
		this.step.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("isParallel=");
		this.isParallel.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("grouping=");
		this.grouping.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("sort=");
		this.sort.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("filterByPrice=");
		this.filterByPrice.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("filterByTime=");
		this.filterByTime.Dump(outSb);
		}
		
    }
    /// <summary>
    /// date and filter are the only parameters. Either may be null, and Dump is still called on
    /// both.
    /// </summary>
    [DataContract]
    public class GetCashCurrencyRateRequest : IRequestModel, ISupportDump
	{
		[DataMember(Order=1)]
		public string date { get; set;}

		[DataMember(Order=2)]
		public string filter { get; set;}

		public void Dump(StringBuilder outSb)
		{
		outSb.Append("date=");
		this.date.Dump(outSb);
		outSb.Append("¤");
		outSb.Append("filter=");
		this.filter.Dump(outSb);
		}
		
    }
}
