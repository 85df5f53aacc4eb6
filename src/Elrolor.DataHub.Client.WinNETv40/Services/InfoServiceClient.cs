/*
 * Maps each Info endpoint of the data hub to three calling styles. An async method builds a
 * relative URL and awaits a typed request. A synchronous twin builds the same URL and calls
 * GetSync or PostSync. A Begin/End pair runs the async method under the older IAsyncResult
 * pattern. Query strings are assembled by hand: the path, '?', each set optional argument as
 * name=value&, then the token, with every value rendered by QueryStringConverter. Begin methods
 * turn a non-zero timeout into a self-cancelling token, End methods block on the task's Result and
 * unwrap AggregateException, and only EmissionDocs sends its model as a POST body while every
 * other endpoint uses GET.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.Utils;
using Elrolor.DataHub.Entities.Exceptions;
using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities.InfoService.Contracts;

namespace Elrolor.DataHub.Services
{
	/// <summary>
	/// Holds no fields of its own; the token and the request helpers are reached through this, so
	/// every method depends on how the DataHubClient side is configured. The only call order that
	/// matters is that each End call receives the IAsyncResult produced by its own Begin call.
	/// </summary>
	public class InfoServiceClient : DataHubClient
	{
		/// <summary>
		/// Adds nothing to construction; the settings are handed straight to the DataHubClient
		/// constructor.
		/// </summary>
		public InfoServiceClient(ClientConnectionSettings connectionSettings) : base(connectionSettings) { }

		/// <summary>
		/// Runs GetSecurityListAsync under the Begin/End pattern: the timeout becomes a
		/// cancellation token, the task starts, and ToApm turns it into the IAsyncResult that is
		/// later passed to EndGetSecurityList together with the caller's callback and state.
		/// </summary>
		public IAsyncResult BeginGetSecurityList(GetSecurityListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			// A zero timeout means no limit: TimeSpan.Zero has Ticks == 0 and selects
			// CancellationToken.None. Any other value arms a timer, so TimeSpan.FromSeconds(30)
			// cancels the token 30 s after this call, and building the URL and waiting on the
			// network both count against it.
			if (timeout.Ticks != 0)
			{
				// The CancellationTokenSource(TimeSpan) constructor starts its timer at once. It
				// throws ArgumentOutOfRangeException for a negative span other than
				// Timeout.InfiniteTimeSpan, or for one longer than Int32.MaxValue milliseconds, so
				// such a timeout fails here before any request task exists.
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			// Because the target method is async, a failure inside it, including the
			// NullReferenceException from a null model, is stored in the task instead of being
			// thrown here; it surfaces only when EndGetSecurityList reads the result.
			return GetSecurityListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// The cast needs a Task&lt;IDisposableResult&lt;TableResult&gt;&gt;, so any other
		/// IAsyncResult throws InvalidCastException, which the catch below does not handle. The
		/// cast cannot tell endpoints apart, so any Begin method whose task has this type would
		/// also pass.
		/// </summary>
		public IDisposableResult<TableResult> EndGetSecurityList(IAsyncResult asyncResult)
		{
			try
			{
				// Result blocks the calling thread until the task ends, so calling End before the
				// callback has fired makes the caller wait synchronously for the request.
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				// Task.Result wraps a fault in AggregateException; rethrowing InnerException hands
				// callers the underlying error instead, for example a TaskCanceledException when
				// the task ends cancelled after the Begin timeout.
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetDeletedSecurityListAsync; a zero timeout again means no deadline, and
		/// any fault from the model or the request waits in the task until the End call.
		/// </summary>
		public IAsyncResult BeginGetDeletedSecurityList(GetDeletedSecurityListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetDeletedSecurityListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Pairs with BeginGetDeletedSecurityList; blocks on Result, then rethrows the first inner
		/// exception rather than the AggregateException wrapper.
		/// </summary>
		public IDisposableResult<TableResult> EndGetDeletedSecurityList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetEmitentListAsync, with the same timeout-to-token conversion as
		/// BeginGetSecurityList.
		/// </summary>
		public IAsyncResult BeginGetEmitentList(GetEmitentListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetEmitentListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetEmitentList by blocking on the task's Result; a cancelled or faulted
		/// request surfaces as its unwrapped exception.
		/// </summary>
		public IDisposableResult<TableResult> EndGetEmitentList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetEmitentExtListAsync; the token source is created per call, so each
		/// request gets its own deadline.
		/// </summary>
		public IAsyncResult BeginGetEmitentExtList(GetEmitentExtListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetEmitentExtListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetEmitentExtList; the IAsyncResult must be the TableResult task that
		/// Begin produced, or the cast fails.
		/// </summary>
		public IDisposableResult<TableResult> EndGetEmitentExtList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetInstrumentListAsync, whose query can carry both filter and parameters.
		/// </summary>
		public IAsyncResult BeginGetInstrumentList(GetInstrumentListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetInstrumentListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetInstrumentList, blocking until the GET finishes and unwrapping any
		/// AggregateException.
		/// </summary>
		public IDisposableResult<TableResult> EndGetInstrumentList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetFieldListAsync; a non-zero timeout starts counting at this call.
		/// </summary>
		public IAsyncResult BeginGetFieldList(GetFieldListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetFieldListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetFieldList; calling it from inside the callback does not block, since
		/// the task has already finished by then.
		/// </summary>
		public IDisposableResult<TableResult> EndGetFieldList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetFintoolFieldListAsync, converting the timeout the same way as the
		/// other Begin methods.
		/// </summary>
		public IAsyncResult BeginGetFintoolFieldList(GetFintoolFieldListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetFintoolFieldListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetFintoolFieldList and returns the TableResult wrapper or rethrows the
		/// inner failure.
		/// </summary>
		public IDisposableResult<TableResult> EndGetFintoolFieldList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetFintoolFieldListExtAsync; TimeSpan.Zero gives an uncancellable
		/// request.
		/// </summary>
		public IAsyncResult BeginGetFintoolFieldListExt(GetFintoolFieldListExtRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetFintoolFieldListExtAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetFintoolFieldListExt by blocking on Result.
		/// </summary>
		public IDisposableResult<TableResult> EndGetFintoolFieldListExt(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetFintoolReferenceDataAsync, whose query can carry id, fields and
		/// filter.
		/// </summary>
		public IAsyncResult BeginGetFintoolReferenceData(GetFintoolReferenceDataRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetFintoolReferenceDataAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetFintoolReferenceData; errors arrive unwrapped from the
		/// AggregateException.
		/// </summary>
		public IDisposableResult<TableResult> EndGetFintoolReferenceData(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetIFXFintoolRefDataAsync, which shares the id/fields/filter query shape
		/// of the reference-data call.
		/// </summary>
		public IAsyncResult BeginGetIFXFintoolRefData(GetIFXFintoolRefDataRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetIFXFintoolRefDataAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetIFXFintoolRefData; the cast expects the TableResult task type.
		/// </summary>
		public IDisposableResult<TableResult> EndGetIFXFintoolRefData(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetShareDividendListAsync with the shared timeout handling.
		/// </summary>
		public IAsyncResult BeginGetShareDividendList(GetShareDividendListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetShareDividendListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetShareDividendList, blocking until the request ends.
		/// </summary>
		public IDisposableResult<TableResult> EndGetShareDividendList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetFintoolConvertationListAsync; a cancelled token ends the task
		/// cancelled rather than producing a result.
		/// </summary>
		public IAsyncResult BeginGetFintoolConvertationList(GetFintoolConvertationListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetFintoolConvertationListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetFintoolConvertationList and rethrows the first inner exception on
		/// failure.
		/// </summary>
		public IDisposableResult<TableResult> EndGetFintoolConvertationList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetClassificationTreeAsync, whose query may include dictionaryName and
		/// treeDepth.
		/// </summary>
		public IAsyncResult BeginGetClassificationTree(GetClassificationTreeRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetClassificationTreeAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetClassificationTree by reading Result.
		/// </summary>
		public IDisposableResult<TableResult> EndGetClassificationTree(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetEnumsListAsync with the same zero-means-unlimited timeout rule.
		/// </summary>
		public IAsyncResult BeginGetEnumsList(GetEnumsListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetEnumsListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetEnumsList; the IAsyncResult has to be the task produced by Begin for
		/// the cast to succeed.
		/// </summary>
		public IDisposableResult<TableResult> EndGetEnumsList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetEnumValuesListAsync, whose query may include dictionaryName and
		/// fieldName.
		/// </summary>
		public IAsyncResult BeginGetEnumValuesList(GetEnumValuesListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetEnumValuesListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetEnumValuesList, blocking on the task and unwrapping any failure.
		/// </summary>
		public IDisposableResult<TableResult> EndGetEnumValuesList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetEmissionDocsAsync, the one endpoint that POSTs its model; the timeout
		/// covers sending the body as well.
		/// </summary>
		public IAsyncResult BeginGetEmissionDocs(GetEmissionDocsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetEmissionDocsAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetEmissionDocs; like the GET endpoints, it yields a TableResult wrapper.
		/// </summary>
		public IDisposableResult<TableResult> EndGetEmissionDocs(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetMoneyFlowAsync, whose task carries a MoneyFlowResponse rather than a
		/// TableResult.
		/// </summary>
		public IAsyncResult BeginGetMoneyFlow(GetMoneyFlowRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetMoneyFlowAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// The cast here is to Task&lt;IDisposableResult&lt;MoneyFlowResponse&gt;&gt;, so passing
		/// the IAsyncResult of a TableResult endpoint throws InvalidCastException; it must come
		/// from BeginGetMoneyFlow.
		/// </summary>
		public IDisposableResult<MoneyFlowResponse> EndGetMoneyFlow(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<MoneyFlowResponse>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetCurrencyListAsync, whose query may include filter and withKKV.
		/// </summary>
		public IAsyncResult BeginGetCurrencyList(GetCurrencyListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetCurrencyListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetCurrencyList by blocking on Result and unwrapping failures.
		/// </summary>
		public IDisposableResult<TableResult> EndGetCurrencyList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetCurrencyCodeListAsync with the shared timeout conversion.
		/// </summary>
		public IAsyncResult BeginGetCurrencyCodeList(GetCurrencyCodeListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetCurrencyCodeListAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetCurrencyCodeList; the result type is the TableResult wrapper.
		/// </summary>
		public IDisposableResult<TableResult> EndGetCurrencyCodeList(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetResidualFaceValueAsync, whose task carries a
		/// ResidualFaceValueResponse.
		/// </summary>
		public IAsyncResult BeginGetResidualFaceValue(GetResidualFaceValueRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetResidualFaceValueAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Casts to the ResidualFaceValueResponse task type, so only the IAsyncResult from
		/// BeginGetResidualFaceValue fits; any other throws InvalidCastException.
		/// </summary>
		public IDisposableResult<ResidualFaceValueResponse> EndGetResidualFaceValue(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<ResidualFaceValueResponse>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetListOrgRolesAsync; a zero timeout leaves the request without a
		/// deadline.
		/// </summary>
		public IAsyncResult BeginGetListOrgRoles(GetListOrgRolesRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetListOrgRolesAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetListOrgRoles, blocking until the GET ends.
		/// </summary>
		public IDisposableResult<TableResult> EndGetListOrgRoles(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetOrganizersAsync with the shared timeout handling.
		/// </summary>
		public IAsyncResult BeginGetOrganizers(GetOrganizersRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetOrganizersAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetOrganizers and rethrows the inner exception of a faulted or cancelled
		/// task.
		/// </summary>
		public IDisposableResult<TableResult> EndGetOrganizers(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetBankBranchesAsync; the timer starts here, not when the request leaves.
		/// </summary>
		public IAsyncResult BeginGetBankBranches(GetBankBranchesRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetBankBranchesAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetBankBranches by reading Result.
		/// </summary>
		public IDisposableResult<TableResult> EndGetBankBranches(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetExchangeTreeAsync with the shared zero-means-unlimited rule.
		/// </summary>
		public IAsyncResult BeginGetExchangeTree(GetExchangeTreeRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetExchangeTreeAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetExchangeTree; the cast expects the TableResult task type.
		/// </summary>
		public IDisposableResult<TableResult> EndGetExchangeTree(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetFintoolListingAsync, whose query may include id, idType, date and
		/// withStat.
		/// </summary>
		public IAsyncResult BeginGetFintoolListing(GetFintoolListingRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetFintoolListingAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetFintoolListing, blocking on Result and unwrapping failures.
		/// </summary>
		public IDisposableResult<TableResult> EndGetFintoolListing(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetClassificationCodesAsync, whose task carries a
		/// ClassificationCodesResponse.
		/// </summary>
		public IAsyncResult BeginGetClassificationCodes(GetClassificationCodesRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetClassificationCodesAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Casts to the ClassificationCodesResponse task type, so it accepts only the IAsyncResult
		/// from BeginGetClassificationCodes.
		/// </summary>
		public IDisposableResult<ClassificationCodesResponse> EndGetClassificationCodes(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<ClassificationCodesResponse>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetFintoolClassificationAsync, whose query may include a dateFrom/dateTo
		/// range and a filter.
		/// </summary>
		public IAsyncResult BeginGetFintoolClassification(GetFintoolClassificationRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetFintoolClassificationAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetFintoolClassification by blocking on the task.
		/// </summary>
		public IDisposableResult<TableResult> EndGetFintoolClassification(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Begin half for GetEmitentClassificationAsync; it is the emitent counterpart of the
		/// fintool classification call with the same parameters.
		/// </summary>
		public IAsyncResult BeginGetEmitentClassification(GetEmitentClassificationRequest model, TimeSpan timeout, AsyncCallback callback, object state)
		{
			CancellationToken ct;
			if (timeout.Ticks != 0)
			{
				ct = new CancellationTokenSource(timeout).Token;
			}
			else
			{
				ct = CancellationToken.None;
			}

			return GetEmitentClassificationAsync(model, ct).ToApm(callback, state);
		}

		/// <summary>
		/// Completes BeginGetEmitentClassification and rethrows the first inner exception on
		/// failure.
		/// </summary>
		public IDisposableResult<TableResult> EndGetEmitentClassification(IAsyncResult asyncResult)
		{
			try
			{
				return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Builds the Info/Securities query and awaits a GET through GetAsync, returning the
		/// TableResult wrapper. BeginGetSecurityList runs this method, and GetSecurityList builds
		/// the same URL as a separate copy, so a changed parameter has to be edited in both.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetSecurityListAsync(GetSecurityListRequest model, CancellationToken ct)
		{
			// Each optional pair is followed by '&' and the token always comes last, so the string
			// never ends in '&'. With a filter set it reads
			// Info/Securities?filter=<filter>&token=<token>; with no filter it reads
			// Info/Securities?token=<token>.
			var sb = new StringBuilder("Info/Securities");
			sb.Append("?");
			// A null filter drops the pair entirely instead of sending an empty value. The model
			// itself must be non-null, because reading model.filter from null throws, and inside
			// an async method that fault is stored in the returned task.
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				// Every value, the token included, is written by
				// QueryStringConverter.ConvertObjectToString, so how values appear in the URL is
				// decided there and not in these builders.
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			// Token is read while the URL is built, so a token changed on the client affects only
			// requests built after the change.
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			// ConfigureAwait(false) lets the continuation run without the captured synchronization
			// context. The End methods block on Result, and resuming on a context whose thread is
			// blocked in End would deadlock.
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Same query scheme against Info/DeletedSecurities with filter as the only optional pair;
		/// a null filter yields Info/DeletedSecurities?token=&lt;token&gt;.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetDeletedSecurityListAsync(GetDeletedSecurityListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/DeletedSecurities");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/Emitents with an optional filter and the token, awaiting a TableResult
		/// without resuming on the caller's context.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetEmitentListAsync(GetEmitentListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Emitents");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/EmitentsExt; the parameter shape is the same as Info/Emitents, and only the
		/// path differs.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetEmitentExtListAsync(GetEmitentExtListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/EmitentsExt");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/Instruments with two independent optional pairs, filter then parameters.
		/// With both set the query is
		/// filter=&lt;filter&gt;&amp;parameters=&lt;parameters&gt;&amp;token=&lt;token&gt;, and
		/// with only parameters set it is parameters=&lt;parameters&gt;&amp;token=&lt;token&gt;.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetInstrumentListAsync(GetInstrumentListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Instruments");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			if (model.parameters != null)
			{
				sb.Append("parameters");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.parameters));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/Fields with the same filter-then-parameters layout as
		/// GetInstrumentListAsync; either value may be null on its own.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetFieldListAsync(GetFieldListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Fields");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			if (model.parameters != null)
			{
				sb.Append("parameters");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.parameters));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/FintoolFields with an optional filter; null leaves only the token in the
		/// query.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetFintoolFieldListAsync(GetFintoolFieldListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolFields");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/FintoolFieldsExt, which differs from the FintoolFields call only in its
		/// path.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetFintoolFieldListExtAsync(GetFintoolFieldListExtRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolFieldsExt");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/FintoolReferenceData with id, fields and filter, each optional and appended
		/// in that order. With only fields set the URL is
		/// Info/FintoolReferenceData?fields=&lt;fields&gt;&amp;token=&lt;token&gt;. Each value is
		/// null-checked, and a null model throws when model.id is read.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetFintoolReferenceDataAsync(GetFintoolReferenceDataRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolReferenceData");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.fields != null)
			{
				sb.Append("fields");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.fields));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/IFXFintoolRefData with the same id, fields, filter order and null checks as
		/// GetFintoolReferenceDataAsync.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetIFXFintoolRefDataAsync(GetIFXFintoolRefDataRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/IFXFintoolRefData");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.fields != null)
			{
				sb.Append("fields");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.fields));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/ShareDividend with an optional filter, awaiting a TableResult.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetShareDividendListAsync(GetShareDividendListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ShareDividend");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/FintoolConvertation with an optional filter and the token.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetFintoolConvertationListAsync(GetFintoolConvertationListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolConvertation");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/Classification with dictionaryName and treeDepth. The first is
		/// null-checked, while treeDepth is a nullable checked with HasValue.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetClassificationTreeAsync(GetClassificationTreeRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Classification");
			sb.Append("?");
			if (model.dictionaryName != null)
			{
				sb.Append("dictionaryName");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dictionaryName));
				sb.Append("&");
			}
			// When treeDepth has a value, the nullable itself rather than .Value is passed to the
			// converter. With both values set, the query reads
			// dictionaryName=<name>&treeDepth=<depth>&token=<token>.
			if (model.treeDepth.HasValue)
			{
				sb.Append("treeDepth");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.treeDepth));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/Enums with an optional filter.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetEnumsListAsync(GetEnumsListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Enums");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/EnumValues with dictionaryName then fieldName, each dropped when null. With
		/// only fieldName set, the query is fieldName=&lt;field&gt;&amp;token=&lt;token&gt;.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetEnumValuesListAsync(GetEnumValuesListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/EnumValues");
			sb.Append("?");
			if (model.dictionaryName != null)
			{
				sb.Append("dictionaryName");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dictionaryName));
				sb.Append("&");
			}
			if (model.fieldName != null)
			{
				sb.Append("fieldName");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.fieldName));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/MoneyFlow and awaits a MoneyFlowResponse instead of a TableResult. Up to
		/// seven optional pairs precede the token in the fixed order id, date1, date2, useOffer,
		/// useForecast, couponForecast, couponBinding, and each is left out when unset.
		/// </summary>
		public async Task<IDisposableResult<MoneyFlowResponse>> GetMoneyFlowAsync(GetMoneyFlowRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/MoneyFlow");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.date1 != null)
			{
				sb.Append("date1");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date1));
				sb.Append("&");
			}
			if (model.date2 != null)
			{
				sb.Append("date2");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date2));
				sb.Append("&");
			}
			// useOffer and useForecast are tested with HasValue, while the other five are compared
			// with null; both forms leave the pair out when no value is given.
			if (model.useOffer.HasValue)
			{
				sb.Append("useOffer");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.useOffer));
				sb.Append("&");
			}
			if (model.useForecast.HasValue)
			{
				sb.Append("useForecast");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.useForecast));
				sb.Append("&");
			}
			if (model.couponForecast != null)
			{
				sb.Append("couponForecast");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.couponForecast));
				sb.Append("&");
			}
			if (model.couponBinding != null)
			{
				sb.Append("couponBinding");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.couponBinding));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			// The type argument decides how the response is read; EndGetMoneyFlow and GetMoneyFlow
			// both rely on MoneyFlowResponse here.
			return await this.GetAsync<MoneyFlowResponse>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/Currencies with an optional filter and an optional withKKV.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetCurrencyListAsync(GetCurrencyListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Currencies");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			// withKKV is appended only when it has a value, so an unset flag is omitted from the
			// query rather than sent as false.
			if (model.withKKV.HasValue)
			{
				sb.Append("withKKV");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.withKKV));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/CurrencyCodes with an optional filter, returning a TableResult.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetCurrencyCodeListAsync(GetCurrencyCodeListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/CurrencyCodes");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/ResidualFaceValue and awaits a ResidualFaceValueResponse. The optional
		/// pairs are id, date, isCloseRegister and isPercent, in that order; the two flags are
		/// HasValue-checked nullables, and the first two are null-checked.
		/// </summary>
		public async Task<IDisposableResult<ResidualFaceValueResponse>> GetResidualFaceValueAsync(GetResidualFaceValueRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ResidualFaceValue");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.date != null)
			{
				sb.Append("date");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date));
				sb.Append("&");
			}
			if (model.isCloseRegister.HasValue)
			{
				sb.Append("isCloseRegister");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.isCloseRegister));
				sb.Append("&");
			}
			if (model.isPercent.HasValue)
			{
				sb.Append("isPercent");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.isPercent));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<ResidualFaceValueResponse>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/ListOrgRoles with an optional filter and the token.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetListOrgRolesAsync(GetListOrgRolesRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ListOrgRoles");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/Organizers with an optional filter.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetOrganizersAsync(GetOrganizersRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Organizers");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/BankBranches with an optional filter, returning a TableResult.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetBankBranchesAsync(GetBankBranchesRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/BankBranches");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/ExchangeTree with an optional filter.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetExchangeTreeAsync(GetExchangeTreeRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ExchangeTree");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/FintoolListing with id, idType, date and withStat, in that order. withStat
		/// is a HasValue-checked nullable, and the other three are null-checked. With id and
		/// withStat set, the query is
		/// id=&lt;id&gt;&amp;withStat=&lt;flag&gt;&amp;token=&lt;token&gt;.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetFintoolListingAsync(GetFintoolListingRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolListing");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.idType != null)
			{
				sb.Append("idType");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.idType));
				sb.Append("&");
			}
			if (model.date != null)
			{
				sb.Append("date");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date));
				sb.Append("&");
			}
			if (model.withStat.HasValue)
			{
				sb.Append("withStat");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.withStat));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/ClassificationCodes and awaits a ClassificationCodesResponse. usage is the
		/// only optional pair, so with usage unset the URL is
		/// Info/ClassificationCodes?token=&lt;token&gt;.
		/// </summary>
		public async Task<IDisposableResult<ClassificationCodesResponse>> GetClassificationCodesAsync(GetClassificationCodesRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ClassificationCodes");
			sb.Append("?");
			if (model.usage.HasValue)
			{
				sb.Append("usage");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.usage));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<ClassificationCodesResponse>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/FintoolClassification with dateFrom, dateTo and filter, in that order, each
		/// omitted when null, so either end of the date range may be sent alone.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetFintoolClassificationAsync(GetFintoolClassificationRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolClassification");
			sb.Append("?");
			if (model.dateFrom != null)
			{
				sb.Append("dateFrom");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom));
				sb.Append("&");
			}
			if (model.dateTo != null)
			{
				sb.Append("dateTo");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateTo));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// Queries Info/EmitentClassification with the same dateFrom, dateTo, filter order as the
		/// fintool classification call.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetEmitentClassificationAsync(GetEmitentClassificationRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/EmitentClassification");
			sb.Append("?");
			if (model.dateFrom != null)
			{
				sb.Append("dateFrom");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom));
				sb.Append("&");
			}
			if (model.dateTo != null)
			{
				sb.Append("dateTo");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateTo));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return await this.GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// The only async POST. No field of model is read here, so the whole model goes to
		/// PostAsync as the request payload, and only the token is placed in the URL.
		/// </summary>
		public async Task<IDisposableResult<TableResult>> GetEmissionDocsAsync(GetEmissionDocsRequest model, CancellationToken ct)
		{
			// The interpolation puts the token directly after '?', giving
			// Info/EmissionDocs?token=<token> with no optional pairs.
			var url = $"Info/EmissionDocs?token={QueryStringConverter.ConvertObjectToString(this.Token)}";
			return await this.PostAsync<TableResult, GetEmissionDocsRequest>(url, model, ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Synchronous twin of GetSecurityListAsync: it builds the identical URL and returns
		/// whatever GetSync produces. A null model throws NullReferenceException straight to the
		/// caller here instead of faulting a task.
		/// </summary>
		public IDisposableResult<TableResult> GetSecurityList(GetSecurityListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Securities");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/DeletedSecurities call; its URL matches GetDeletedSecurityListAsync
		/// character for character.
		/// </summary>
		public IDisposableResult<TableResult> GetDeletedSecurityList(GetDeletedSecurityListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/DeletedSecurities");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/Emitents call with an optional filter, returning GetSync's result
		/// directly.
		/// </summary>
		public IDisposableResult<TableResult> GetEmitentList(GetEmitentListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Emitents");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/EmitentsExt call; only the path differs from GetEmitentList.
		/// </summary>
		public IDisposableResult<TableResult> GetEmitentExtList(GetEmitentExtListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/EmitentsExt");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/Instruments call, appending filter then parameters in the same order as
		/// the async twin.
		/// </summary>
		public IDisposableResult<TableResult> GetInstrumentList(GetInstrumentListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Instruments");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			if (model.parameters != null)
			{
				sb.Append("parameters");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.parameters));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/Fields call with the filter-then-parameters layout.
		/// </summary>
		public IDisposableResult<TableResult> GetFieldList(GetFieldListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Fields");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			if (model.parameters != null)
			{
				sb.Append("parameters");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.parameters));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/FintoolFields call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetFintoolFieldList(GetFintoolFieldListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolFields");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/FintoolFieldsExt call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetFintoolFieldListExt(GetFintoolFieldListExtRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolFieldsExt");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/FintoolReferenceData call, appending id, fields and filter in that
		/// order and skipping each null.
		/// </summary>
		public IDisposableResult<TableResult> GetFintoolReferenceData(GetFintoolReferenceDataRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolReferenceData");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.fields != null)
			{
				sb.Append("fields");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.fields));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/IFXFintoolRefData call with the same id, fields, filter sequence.
		/// </summary>
		public IDisposableResult<TableResult> GetIFXFintoolRefData(GetIFXFintoolRefDataRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/IFXFintoolRefData");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.fields != null)
			{
				sb.Append("fields");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.fields));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/ShareDividend call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetShareDividendList(GetShareDividendListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ShareDividend");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/FintoolConvertation call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetFintoolConvertationList(GetFintoolConvertationListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolConvertation");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/Classification call. dictionaryName is null-checked and treeDepth is
		/// HasValue-checked, as in the async twin.
		/// </summary>
		public IDisposableResult<TableResult> GetClassificationTree(GetClassificationTreeRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Classification");
			sb.Append("?");
			if (model.dictionaryName != null)
			{
				sb.Append("dictionaryName");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dictionaryName));
				sb.Append("&");
			}
			if (model.treeDepth.HasValue)
			{
				sb.Append("treeDepth");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.treeDepth));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/Enums call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetEnumsList(GetEnumsListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Enums");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/EnumValues call with optional dictionaryName and fieldName.
		/// </summary>
		public IDisposableResult<TableResult> GetEnumValuesList(GetEnumValuesListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/EnumValues");
			sb.Append("?");
			if (model.dictionaryName != null)
			{
				sb.Append("dictionaryName");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dictionaryName));
				sb.Append("&");
			}
			if (model.fieldName != null)
			{
				sb.Append("fieldName");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.fieldName));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/MoneyFlow call returning a MoneyFlowResponse. Its seven optional pairs
		/// follow the same order and checks as GetMoneyFlowAsync, so both forms send the same query
		/// for the same model.
		/// </summary>
		public IDisposableResult<MoneyFlowResponse> GetMoneyFlow(GetMoneyFlowRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/MoneyFlow");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.date1 != null)
			{
				sb.Append("date1");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date1));
				sb.Append("&");
			}
			if (model.date2 != null)
			{
				sb.Append("date2");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date2));
				sb.Append("&");
			}
			if (model.useOffer.HasValue)
			{
				sb.Append("useOffer");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.useOffer));
				sb.Append("&");
			}
			if (model.useForecast.HasValue)
			{
				sb.Append("useForecast");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.useForecast));
				sb.Append("&");
			}
			if (model.couponForecast != null)
			{
				sb.Append("couponForecast");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.couponForecast));
				sb.Append("&");
			}
			if (model.couponBinding != null)
			{
				sb.Append("couponBinding");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.couponBinding));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<MoneyFlowResponse>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/Currencies call. withKKV is sent only when it has a value.
		/// </summary>
		public IDisposableResult<TableResult> GetCurrencyList(GetCurrencyListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Currencies");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			if (model.withKKV.HasValue)
			{
				sb.Append("withKKV");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.withKKV));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/CurrencyCodes call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetCurrencyCodeList(GetCurrencyCodeListRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/CurrencyCodes");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/ResidualFaceValue call returning a ResidualFaceValueResponse, with id,
		/// date, isCloseRegister and isPercent in the async order.
		/// </summary>
		public IDisposableResult<ResidualFaceValueResponse> GetResidualFaceValue(GetResidualFaceValueRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ResidualFaceValue");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.date != null)
			{
				sb.Append("date");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date));
				sb.Append("&");
			}
			if (model.isCloseRegister.HasValue)
			{
				sb.Append("isCloseRegister");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.isCloseRegister));
				sb.Append("&");
			}
			if (model.isPercent.HasValue)
			{
				sb.Append("isPercent");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.isPercent));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<ResidualFaceValueResponse>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/ListOrgRoles call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetListOrgRoles(GetListOrgRolesRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ListOrgRoles");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/Organizers call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetOrganizers(GetOrganizersRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/Organizers");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/BankBranches call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetBankBranches(GetBankBranchesRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/BankBranches");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/ExchangeTree call with an optional filter.
		/// </summary>
		public IDisposableResult<TableResult> GetExchangeTree(GetExchangeTreeRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ExchangeTree");
			sb.Append("?");
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/FintoolListing call, appending id, idType, date and withStat in the
		/// same order as the async twin.
		/// </summary>
		public IDisposableResult<TableResult> GetFintoolListing(GetFintoolListingRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolListing");
			sb.Append("?");
			if (model.id != null)
			{
				sb.Append("id");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.id));
				sb.Append("&");
			}
			if (model.idType != null)
			{
				sb.Append("idType");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.idType));
				sb.Append("&");
			}
			if (model.date != null)
			{
				sb.Append("date");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.date));
				sb.Append("&");
			}
			if (model.withStat.HasValue)
			{
				sb.Append("withStat");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.withStat));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/ClassificationCodes call returning a ClassificationCodesResponse. usage
		/// is included only when it has a value.
		/// </summary>
		public IDisposableResult<ClassificationCodesResponse> GetClassificationCodes(GetClassificationCodesRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/ClassificationCodes");
			sb.Append("?");
			if (model.usage.HasValue)
			{
				sb.Append("usage");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.usage));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<ClassificationCodesResponse>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/FintoolClassification call with optional dateFrom, dateTo and filter.
		/// </summary>
		public IDisposableResult<TableResult> GetFintoolClassification(GetFintoolClassificationRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/FintoolClassification");
			sb.Append("?");
			if (model.dateFrom != null)
			{
				sb.Append("dateFrom");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom));
				sb.Append("&");
			}
			if (model.dateTo != null)
			{
				sb.Append("dateTo");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateTo));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous Info/EmitentClassification call with optional dateFrom, dateTo and filter.
		/// </summary>
		public IDisposableResult<TableResult> GetEmitentClassification(GetEmitentClassificationRequest model, CancellationToken ct)
		{
			var sb = new StringBuilder("Info/EmitentClassification");
			sb.Append("?");
			if (model.dateFrom != null)
			{
				sb.Append("dateFrom");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom));
				sb.Append("&");
			}
			if (model.dateTo != null)
			{
				sb.Append("dateTo");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.dateTo));
				sb.Append("&");
			}
			if (model.filter != null)
			{
				sb.Append("filter");
				sb.Append("=");
				sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
				sb.Append("&");
			}
			sb.Append("token");
			sb.Append("=");
			sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));
			return this.GetSync<TableResult>(sb.ToString(), ct);
		}

		/// <summary>
		/// Synchronous POST twin of GetEmissionDocsAsync: the token goes in the URL and the model
		/// is handed whole to PostSync, with cancellation left to the token the caller passes.
		/// </summary>
		public IDisposableResult<TableResult> GetEmissionDocs(GetEmissionDocsRequest model, CancellationToken ct)
		{
			var url = $"Info/EmissionDocs?token={QueryStringConverter.ConvertObjectToString(this.Token)}";
			return this.PostSync<TableResult, GetEmissionDocsRequest>(url, model, ct);
		}
	}
}
