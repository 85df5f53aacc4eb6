/*
 * Defines the data contracts exchanged with several remote services: request models in the
 * MoexService, InfoService and ForecastService namespaces, and response models in the InfoService
 * and CAService namespaces. Each request class holds its parameters as DataMember properties, and
 * their Order values fix the sequence in which DataContractSerializer writes them. Each request
 * also implements IRequestModel and ISupportDump. Its Dump method writes the request into a
 * StringBuilder supplied by the caller, as label-and-value pairs: each property is passed to its
 * own Dump extension, and the ¤ character goes only between pairs. Response classes carry only
 * data, and some nest arrays of child contracts to form tree-shaped results.
 */
using System.Linq;
using System.Runtime;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
namespace Elrolor.DataHub.Entities.MoexService.Contracts
{
	#region Client methods Request Models


	/// <summary>
	/// Takes no parameters, so the serialized body has no members and Dump leaves the builder
	/// unchanged.
	/// </summary>
	[DataContract]
	public class GetSecColumnsListRequest : IRequestModel, ISupportDump
	{

		public void Dump(StringBuilder outSb)
		{

		}

	}


	/// <summary>
	/// Request with one parameter. Order = 1 makes filter the first and only serialized member.
	/// </summary>
	[DataContract]
	public class GetSecuritiesListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			// The label goes in before the value's Dump so the pair reads filter= followed by the
			// value. No ¤ is written because there is no second pair to separate.
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Like the other column-list requests here, it has no members, and its Dump body is empty.
	/// </summary>
	[DataContract]
	public class GetFuturesColumnsListRequest : IRequestModel, ISupportDump
	{

		public void Dump(StringBuilder outSb)
		{

		}

	}


	[DataContract]
	public class GetFuturesListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetOptionColumnsListRequest : IRequestModel, ISupportDump
	{

		public void Dump(StringBuilder outSb)
		{

		}

	}


	[DataContract]
	public class GetOptionsListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Unlike the column-list requests that take no parameters, this one carries a filter.
	/// </summary>
	[DataContract]
	public class GetHistoryColumnsListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// All six parameters are strings, including the two dates. Nothing here parses them or checks
	/// their range, so their format is whatever the caller sends.
	/// </summary>
	[DataContract]
	public class GetHistoryRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string engine { get; set; }
		[DataMember(Order = 2)]
		public string market { get; set; }
		[DataMember(Order = 3)]
		public string boardid { get; set; }
		[DataMember(Order = 4)]
		public string instruments { get; set; }
		[DataMember(Order = 5)]
		public string dateFrom { get; set; }
		[DataMember(Order = 6)]
		public string dateTo { get; set; }
		#endregion


		/// <summary>
		/// Writes the pairs in the same sequence as their Order values. The output runs engine=,
		/// the engine dump, ¤, market=, the market dump, and so on, ending with dateTo= and its
		/// dump. Six pairs produce five separators.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
			outSb.Append("engine=");	engine.Dump(outSb);
			// The separator sits between pairs, so a new field needs one ¤ written before its
			// label, not one after the last pair.
			outSb.Append("¤");
			outSb.Append("market=");	market.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("boardid=");	boardid.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("instruments=");	instruments.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("dateFrom=");	dateFrom.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("dateTo=");	dateTo.Dump(outSb);

		}

	}


	#endregion
}



namespace Elrolor.DataHub.Entities.InfoService.Contracts
{
	#region Client methods Response Models


	/// <summary>
	/// Every value member is nullable, so a deserialized reply can leave any of them null. Error is
	/// a separate member that travels alongside the values and does not replace them.
	/// </summary>
	[DataContract]
	public class MoneyFlowResponse
	{

		#region Properties
		
		[DataMember(Order = 1)]
		/// <summary>
		/// Id ценной бумаги.
		/// </summary>
		public long? FintoolId { get; set; }
		[DataMember(Order = 2)]
		/// <summary>
		/// Тип ценной бумаги.
		/// </summary>
		public string FintoolType { get; set; }
		[DataMember(Order = 3)]
		/// <summary>
		/// MONEY FLOW.
		/// </summary>
		public decimal? MoneyFlow { get; set; }
		/// <summary>
		/// Order = 4 places Error after the three value members in the serialized order.
		/// </summary>
		[DataMember(Order = 4)]
		/// <summary>
		/// Ошибка выполнения.
		/// </summary>
		public string Error { get; set; }
		#endregion


	}


	/// <summary>
	/// Holds one nullable decimal plus an Error string, with the same null-versus-value split as
	/// the money-flow response.
	/// </summary>
	[DataContract]
	public class ResidualFaceValueResponse
	{

		#region Properties
		
		[DataMember(Order = 1)]
		/// <summary>
		/// Остаточная номинальная стоимость.
		/// </summary>
		public decimal? FaceValue { get; set; }
		[DataMember(Order = 2)]
		/// <summary>
		/// Ошибка выполнения.
		/// </summary>
		public string Error { get; set; }
		#endregion


	}


	/// <summary>
	/// Top level of a two-level tree: groups, each holding its classificators. If the Groups
	/// element is absent, the property stays null after deserialization, so code that iterates it
	/// has to allow for null.
	/// </summary>
	[DataContract]
	public class ClassificationCodesResponse
	{

		#region Properties
		
		[DataMember(Order = 1)]
		/// <summary>
		/// Группы классификации.
		/// </summary>
		public ClassificationGroup[] Groups { get; set; }
		#endregion


	}


	/// <summary>
	/// Id is a non-nullable long, so a missing Id element deserializes as 0 rather than null.
	/// </summary>
	[DataContract]
	public class ClassificationGroup
	{

		#region Properties
		
		[DataMember(Order = 1)]
		/// <summary>
		/// Идентификатор.
		/// </summary>
		public long Id { get; set; }
		[DataMember(Order = 2)]
		/// <summary>
		/// Наименование краткое.
		/// </summary>
		public string ShortNameRus { get; set; }
		[DataMember(Order = 3)]
		/// <summary>
		/// Наименование полное.
		/// </summary>
		public string FullNameRus { get; set; }
		/// <summary>
		/// The second tree level. Each element of this array is a Classificator with its own Id and
		/// names.
		/// </summary>
		[DataMember(Order = 4)]
		/// <summary>
		/// Классификаторы.
		/// </summary>
		public Classificator[] Classificators { get; set; }
		#endregion

	}


	/// <summary>
	/// Has the same first three members as ClassificationGroup, in the same Order, but it ends in a
	/// string instead of a nested array.
	/// </summary>
	[DataContract]
	public class Classificator
	{

		#region Properties
		
		[DataMember(Order = 1)]
		/// <summary>
		/// Идентификатор.
		/// </summary>
		public long Id { get; set; }
		[DataMember(Order = 2)]
		/// <summary>
		/// Наименование краткое.
		/// </summary>
		public string ShortNameRus { get; set; }
		[DataMember(Order = 3)]
		/// <summary>
		/// Наименование полное.
		/// </summary>
		public string FullNameRus { get; set; }
		/// <summary>
		/// Order = 4 puts ForUseIn after the two name fields.
		/// </summary>
		[DataMember(Order = 4)]
		public string ForUseIn { get; set; }
		#endregion

	}



	/// <summary>
	/// Shares its name with the ForecastService request further down. The namespaces keep the two
	/// types distinct, and by default each contract's namespace is derived from its CLR namespace.
	/// </summary>
	[DataContract]
	public class GetSecurityListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetDeletedSecurityListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetEmitentListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetEmitentExtListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Carries two strings, filter and parameters, serialized in that order.
	/// </summary>
	[DataContract]
	public class GetInstrumentListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		[DataMember(Order = 2)]
		public string parameters { get; set; }
		#endregion


		/// <summary>
		/// Output is filter=, the filter dump, ¤, parameters=, and then the parameters dump. That
		/// is two pairs with one separator.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("parameters=");	parameters.Dump(outSb);

		}

	}


	[DataContract]
	public class GetFieldListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		[DataMember(Order = 2)]
		public string parameters { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("parameters=");	parameters.Dump(outSb);

		}

	}


	[DataContract]
	public class GetFintoolFieldListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetFintoolFieldListExtRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Carries three string members, and id comes first because of Order = 1. fields and filter
	/// follow at Orders 2 and 3.
	/// </summary>
	[DataContract]
	public class GetFintoolReferenceDataRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string id { get; set; }
		[DataMember(Order = 2)]
		public string fields { get; set; }
		[DataMember(Order = 3)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("id=");	id.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("fields=");	fields.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Has the same members, in the same Order, as GetFintoolReferenceDataRequest. The two differ
	/// only in type name, which by default becomes the contract name.
	/// </summary>
	[DataContract]
	public class GetIFXFintoolRefDataRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string id { get; set; }
		[DataMember(Order = 2)]
		public string fields { get; set; }
		[DataMember(Order = 3)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("id=");	id.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("fields=");	fields.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetShareDividendListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetFintoolConvertationListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Mixes a string with a nullable int.
	/// </summary>
	[DataContract]
	public class GetClassificationTreeRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string dictionaryName { get; set; }
		/// <summary>
		/// Being int?, treeDepth can be left unset. Dump still writes the treeDepth= label and then
		/// hands the null or the number to the nullable's own Dump.
		/// </summary>
		[DataMember(Order = 2)]
		public int? treeDepth { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("dictionaryName=");	dictionaryName.Dump(outSb);
			outSb.Append("¤");
			// The Dump call is resolved by the static type int?, so it may go to a different
			// overload than the string members use.
			outSb.Append("treeDepth=");	treeDepth.Dump(outSb);

		}

	}


	[DataContract]
	public class GetEnumsListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetEnumValuesListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string dictionaryName { get; set; }
		[DataMember(Order = 2)]
		public string fieldName { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("dictionaryName=");	dictionaryName.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("fieldName=");	fieldName.Dump(outSb);

		}

	}


	/// <summary>
	/// ids and fields are plain strings. Any list structure inside them is up to the caller,
	/// because this class neither splits nor validates them.
	/// </summary>
	[DataContract]
	public class GetEmissionDocsRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string ids { get; set; }
		[DataMember(Order = 2)]
		public string fields { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("ids=");	ids.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("fields=");	fields.Dump(outSb);

		}

	}


	/// <summary>
	/// The widest InfoService request: three strings, then a bool?, an int? and two more strings,
	/// at Orders 1 through 7.
	/// </summary>
	[DataContract]
	public class GetMoneyFlowRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string id { get; set; }
		[DataMember(Order = 2)]
		public string date1 { get; set; }
		[DataMember(Order = 3)]
		public string date2 { get; set; }
		/// <summary>
		/// useOffer and useForecast are nullable, so either can be left unset. Unlike the strings,
		/// they cannot be filled with arbitrary text.
		/// </summary>
		[DataMember(Order = 4)]
		public bool? useOffer { get; set; }
		[DataMember(Order = 5)]
		public int? useForecast { get; set; }
		[DataMember(Order = 6)]
		public string couponForecast { get; set; }
		[DataMember(Order = 7)]
		public string couponBinding { get; set; }
		#endregion


		/// <summary>
		/// Each property goes through the Dump overload that matches its static type. Changing a
		/// property's type therefore changes which Dump runs, while the label and separator order
		/// stay fixed. Seven pairs give six separators.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
			outSb.Append("id=");	id.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("date1=");	date1.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("date2=");	date2.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("useOffer=");	useOffer.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("useForecast=");	useForecast.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("couponForecast=");	couponForecast.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("couponBinding=");	couponBinding.Dump(outSb);

		}

	}


	/// <summary>
	/// A filter string plus an optional flag, withKKV, serialized after it.
	/// </summary>
	[DataContract]
	public class GetCurrencyListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		[DataMember(Order = 2)]
		public bool? withKKV { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);
			outSb.Append("¤");
			// withKKV is a bool?, so its Dump is resolved differently from the filter's string
			// Dump just above.
			outSb.Append("withKKV=");	withKKV.Dump(outSb);

		}

	}


	[DataContract]
	public class GetCurrencyCodeListRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// An id and a date, both strings, followed by two optional flags at Orders 3 and 4.
	/// </summary>
	[DataContract]
	public class GetResidualFaceValueRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string id { get; set; }
		[DataMember(Order = 2)]
		public string date { get; set; }
		[DataMember(Order = 3)]
		public bool? isCloseRegister { get; set; }
		[DataMember(Order = 4)]
		public bool? isPercent { get; set; }
		#endregion


		/// <summary>
		/// Writes id, date, isCloseRegister and isPercent, in that sequence, with three separators.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
			outSb.Append("id=");	id.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("date=");	date.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("isCloseRegister=");	isCloseRegister.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("isPercent=");	isPercent.Dump(outSb);

		}

	}


	[DataContract]
	public class GetListOrgRolesRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetOrganizersRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetBankBranchesRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetExchangeTreeRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Four members: id, idType, date and withStat. idType travels next to id, and the class places
	/// no limit on which values either may take.
	/// </summary>
	[DataContract]
	public class GetFintoolListingRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string id { get; set; }
		[DataMember(Order = 2)]
		public string idType { get; set; }
		[DataMember(Order = 3)]
		public string date { get; set; }
		[DataMember(Order = 4)]
		public bool? withStat { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("id=");	id.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("idType=");	idType.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("date=");	date.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("withStat=");	withStat.Dump(outSb);

		}

	}


	/// <summary>
	/// The only request in this namespace whose sole member is a number rather than a filter
	/// string.
	/// </summary>
	[DataContract]
	public class GetClassificationCodesRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		/// <summary>
		/// usage is an int?, so it may be null. Dump then writes usage= followed by whatever the
		/// nullable's Dump emits for null.
		/// </summary>
		[DataMember(Order = 1)]
		public int? usage { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("usage=");	usage.Dump(outSb);

		}

	}


	/// <summary>
	/// A date range plus a filter. The dates are strings and are not compared here, so a dateFrom
	/// later than dateTo passes through unchanged.
	/// </summary>
	[DataContract]
	public class GetFintoolClassificationRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string dateFrom { get; set; }
		[DataMember(Order = 2)]
		public string dateTo { get; set; }
		[DataMember(Order = 3)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("dateFrom=");	dateFrom.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("dateTo=");	dateTo.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Same members and Order as GetFintoolClassificationRequest. Only the type name, and therefore
	/// the contract name, differs.
	/// </summary>
	[DataContract]
	public class GetEmitentClassificationRequest : IRequestModel, ISupportDump
	{

		#region Properties
		
		[DataMember(Order = 1)]
		public string dateFrom { get; set; }
		[DataMember(Order = 2)]
		public string dateTo { get; set; }
		[DataMember(Order = 3)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("dateFrom=");	dateFrom.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("dateTo=");	dateTo.Dump(outSb);
			outSb.Append("¤");
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	#endregion
}

namespace Elrolor.DataHub.Entities.ForecastService.Contracts
{
	#region Client methods Request Models


	/// <summary>
	/// Every request in this namespace has the same shape: one filter string at Order 1, and a Dump
	/// that writes a single pair with no separator.
	/// </summary>
	[DataContract]
	public class GetMarketMakerListRequest : IRequestModel, ISupportDump
	{

		#region Properties

		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetAnalystsListRequest : IRequestModel, ISupportDump
	{

		#region Properties

		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Shares its name with the InfoService request. Code that imports both namespaces has to
	/// qualify the type to pick one.
	/// </summary>
	[DataContract]
	public class GetEmitentListRequest : IRequestModel, ISupportDump
	{

		#region Properties

		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	/// <summary>
	/// Also named like an InfoService type. The ForecastService namespace keeps this one separate.
	/// </summary>
	[DataContract]
	public class GetSecurityListRequest : IRequestModel, ISupportDump
	{

		#region Properties

		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetTargetPriceListRequest : IRequestModel, ISupportDump
	{

		#region Properties

		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion


		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	[DataContract]
	public class GetPriceConsensusListRequest : IRequestModel, ISupportDump
	{

		#region Properties

		[DataMember(Order = 1)]
		public string filter { get; set; }
		#endregion

		/// <summary>
		/// Writes filter= and then the filter's dump. Its output has the same layout as the other
		/// single-filter requests.
		/// </summary>
		public void Dump(StringBuilder outSb)
		{
			outSb.Append("filter=");	filter.Dump(outSb);

		}

	}


	#endregion
}

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
	#region Client methods Response Models


	/// <summary>
	/// Returns the list of action-field types together with an Error string. The array stays null
	/// if the reply omits it.
	/// </summary>
	[DataContract]
	public class ActionFieldsResponse
	{

		#region Properties
		
		[DataMember(Order = 1)]
		/// <summary>
		/// Перечень типов полей действий с ценными бумагами.
		/// </summary>
		public ActionField[] Fields { get; set; }
		[DataMember(Order = 2)]
		/// <summary>
		/// Ошибка выполнения.
		/// </summary>
		public string Error { get; set; }
		#endregion


	}


	/// <summary>
	/// Fifteen members. ID is a non-nullable long, so a missing element deserializes as 0, while
	/// Order and GroupId are nullable and stay null.
	/// </summary>
	[DataContract]
	public class ActionField
	{

		#region Properties
		
		[DataMember(Order = 1)]
		/// <summary>
		/// Идентификатор.
		/// </summary>
		public long ID { get; set; }
		[DataMember(Order = 2)]
		/// <summary>
		/// Наименование.
		/// </summary>
		public string Name { get; set; }
		[DataMember(Order = 3)]
		/// <summary>
		/// Наименование краткое русское.
		/// </summary>
		public string ShortNameRus { get; set; }
		[DataMember(Order = 4)]
		/// <summary>
		/// Наименование краткое английское.
		/// </summary>
		public string ShortNameEng { get; set; }
		[DataMember(Order = 5)]
		/// <summary>
		/// Наименование полное русское.
		/// </summary>
		public string FullNameRus { get; set; }
		[DataMember(Order = 6)]
		/// <summary>
		/// Наименование полное английское.
		/// </summary>
		public string FullNameEng { get; set; }
		/// <summary>
		/// Inside the attribute, Order = 7 sets the DataMember's serialization position. It is
		/// unrelated to this property, which only happens to be named Order.
		/// </summary>
		[DataMember(Order = 7)]
		public int? Order { get; set; }
		[DataMember(Order = 8)]
		/// <summary>
		/// Группа данных.
		/// </summary>
		public string Group { get; set; }
		/// <summary>
		/// Details and Values are nested arrays of child contracts at Orders 9 and 10, placed
		/// before the group identifiers that follow.
		/// </summary>
		[DataMember(Order = 9)]
		/// <summary>
		/// Детализация поля действия.
		/// </summary>
		public ActionFieldDetail[] Details{ get; set; }
		[DataMember(Order = 10)]
		/// <summary>
		/// Допустимые значения поля действия.
		/// </summary>
		public ActionFieldValue[] Values{ get; set; }
		/// <summary>
		/// GroupId and the two group names come at Orders 11 to 13. This puts them after the nested
		/// arrays in the serialized order, not next to Group at Order 8.
		/// </summary>
		[DataMember(Order = 11)]
		public long? GroupId { get; set; }
		[DataMember(Order = 12)]
		public string GroupNameRus { get; set; }
		[DataMember(Order = 13)]
		public string GroupNameEng { get; set; }
		[DataMember(Order = 14)]
		/// <summary>
		/// Тип поля.
		/// </summary>
		public string FieldType { get; set; }
		/// <summary>
		/// FieldUsage is the last member, at Order 15. A new member given a lower Order would be
		/// written ahead of existing members and would shift their serialized sequence.
		/// </summary>
		[DataMember(Order = 15)]
		public string FieldUsage { get; set; }
		#endregion

	}


	#endregion
}
