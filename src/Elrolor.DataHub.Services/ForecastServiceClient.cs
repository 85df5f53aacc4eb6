/*
 * Wraps six "Forecast/..." endpoints of a DataHub service, each answered with an
 * IDisposableResult<TableResult>. Each endpoint is offered three ways: an async method that builds
 * a query URL and awaits the inherited GetAsync, a synchronous twin that builds the same URL and
 * calls GetSync, and a Begin/End pair that runs the async method through ToApm. Every URL has the
 * form path, "?", an optional filter pair, then the token from the inherited Token property. The
 * only order the code needs is that each End call gets the IAsyncResult returned by its matching
 * Begin call.
 */
#pragma warning disable 1591

namespace Elrolor.DataHub.Services
{
	using Elrolor.DataHub.Client;
	using Elrolor.DataHub.Entities;
	using Elrolor.DataHub.Entities.Utils;
	using Newtonsoft.Json;
	using System;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using TaskExtensions = Elrolor.DataHub.Client.TaskExtensions;
	using Elrolor.DataHub.Entities.ForecastService.Contracts;
	
	/// <summary>
	/// Adds no fields; connection handling, Token, GetAsync and GetSync come from DataHubClient.
	/// URL building is repeated in twelve methods, so a change to the query format must be made in
	/// each of them.
	/// </summary>
	public class ForecastServiceClient : DataHubClient
	{
		/// <summary>
		/// Passes the settings straight to the base class without checking them here.
		/// </summary>
		public ForecastServiceClient(Elrolor.DataHub.Client.ClientConnectionSettings connectionSettings): base (connectionSettings)
		{
		}

		#region Async APM 

		/// <summary>
		/// Turns the timeout into a cancellation token and starts GetMarketMakerListAsync. The
		/// callback and state go to ToApm, which produces the IAsyncResult that the caller later
		/// passes to EndGetMarketMakerList.
		/// </summary>
		public IAsyncResult BeginGetMarketMakerList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetMarketMakerListRequest model, TimeSpan timeout, AsyncCallback callback, object state) 
		{
			// Zero ticks means no time limit. Any other span arms a source that cancels after that
			// long; for example, 30 seconds cancels the request 30 seconds after Begin. A negative
			// span other than -1 ms makes the CancellationTokenSource constructor throw
			// ArgumentOutOfRangeException.
			var token = (timeout.Ticks == 0) ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
			// The End method casts the IAsyncResult back to Task<IDisposableResult<TableResult>>,
			// so the object ToApm returns must be of that task type.
			return GetMarketMakerListAsync(model, token).ToApm(callback, state);
		}
		/// <summary>
		/// Blocks until the task finishes if it is still running. The argument must come from
		/// BeginGetMarketMakerList; any other object makes the as-cast yield null, and reading
		/// Result then throws NullReferenceException.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> EndGetMarketMakerList(IAsyncResult asyncResult) 
		{
			try 
			{
				// Result wraps any failure, including cancellation after the timeout, in an
				// AggregateException.
				return (asyncResult as Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>>).Result; 
			}
			catch (AggregateException ex)
			{
				// Rethrows the first inner exception, so the caller sees the service or
				// cancellation error itself rather than the wrapper.
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same pattern as BeginGetMarketMakerList, but the work is done by GetAnalystsListAsync;
		/// zero ticks again means no time limit.
		/// </summary>
		public IAsyncResult BeginGetAnalystsList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetAnalystsListRequest model, TimeSpan timeout, AsyncCallback callback, object state) 
		{
			var token = (timeout.Ticks == 0) ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
			return GetAnalystsListAsync(model, token).ToApm(callback, state);
		}
		/// <summary>
		/// Must receive the IAsyncResult from BeginGetAnalystsList. It blocks until completion and
		/// surfaces the inner exception.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> EndGetAnalystsList(IAsyncResult asyncResult) 
		{
			try 
			{
				return (asyncResult as Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>>).Result; 
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same timeout-to-token handling, starting GetEmitentListAsync.
		/// </summary>
		public IAsyncResult BeginGetEmitentList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetEmitentListRequest model, TimeSpan timeout, AsyncCallback callback, object state) 
		{
			var token = (timeout.Ticks == 0) ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
			return GetEmitentListAsync(model, token).ToApm(callback, state);
		}
		/// <summary>
		/// Pairs with BeginGetEmitentList; the cast and unwrapping work as in
		/// EndGetMarketMakerList.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> EndGetEmitentList(IAsyncResult asyncResult) 
		{
			try 
			{
				return (asyncResult as Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>>).Result; 
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same timeout-to-token handling, starting GetSecurityListAsync.
		/// </summary>
		public IAsyncResult BeginGetSecurityList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetSecurityListRequest model, TimeSpan timeout, AsyncCallback callback, object state) 
		{
			var token = (timeout.Ticks == 0) ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
			return GetSecurityListAsync(model, token).ToApm(callback, state);
		}
		/// <summary>
		/// Pairs with BeginGetSecurityList; blocks on Result and rethrows the inner exception.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> EndGetSecurityList(IAsyncResult asyncResult) 
		{
			try 
			{
				return (asyncResult as Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>>).Result; 
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same timeout-to-token handling, starting GetTargetPriceListAsync.
		/// </summary>
		public IAsyncResult BeginGetTargetPriceList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetTargetPriceListRequest model, TimeSpan timeout, AsyncCallback callback, object state) 
		{
			var token = (timeout.Ticks == 0) ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
			return GetTargetPriceListAsync(model, token).ToApm(callback, state);
		}
		/// <summary>
		/// Pairs with BeginGetTargetPriceList; blocks on Result and rethrows the inner exception.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> EndGetTargetPriceList(IAsyncResult asyncResult) 
		{
			try 
			{
				return (asyncResult as Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>>).Result; 
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		/// <summary>
		/// Same timeout-to-token handling, starting GetPriceConsensusListAsync.
		/// </summary>
		public IAsyncResult BeginGetPriceConsensusList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetPriceConsensusListRequest model, TimeSpan timeout, AsyncCallback callback, object state) 
		{
			var token = (timeout.Ticks == 0) ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
			return GetPriceConsensusListAsync(model, token).ToApm(callback, state);
		}
		/// <summary>
		/// Pairs with BeginGetPriceConsensusList; blocks on Result and rethrows the inner
		/// exception.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> EndGetPriceConsensusList(IAsyncResult asyncResult) 
		{
			try 
			{
				return (asyncResult as Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>>).Result; 
			}
			catch (AggregateException ex)
			{
				throw ex.InnerException;
			}
		}

		#endregion Async APM 

		/// <summary>
		/// Builds a relative URL and hands it to the inherited GetAsync. With a filter it gives
		/// "Forecast/MarketMakers?filter=&lt;converted filter&gt;&amp;token=&lt;converted
		/// token&gt;"; without one it gives "Forecast/MarketMakers?token=&lt;converted token&gt;".
		/// A null model throws NullReferenceException at the filter check.
		/// </summary>
		public async Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>> GetMarketMakerListAsync(Elrolor.DataHub.Entities.ForecastService.Contracts.GetMarketMakerListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/MarketMakers");
		
			// The "?" is always written because the token parameter always follows.
			urlStringBuilder.Append("?");

			// A null filter leaves the parameter out entirely instead of sending an empty value.
			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				// This separator is what keeps the token a separate query parameter after the
				// filter.
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			// The token is read from the client on every call, so a token changed on the instance
			// applies to the next request.
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			// ConfigureAwait(false) resumes without the captured context. This matters because the
			// End methods and other callers may block on this task, which could otherwise deadlock
			// on a single-threaded context.
			return await GetAsync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Same URL scheme as GetMarketMakerListAsync with path "Forecast/Analysts"; a null filter
		/// is omitted and the token always comes last.
		/// </summary>
		public async Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>> GetAnalystsListAsync(Elrolor.DataHub.Entities.ForecastService.Contracts.GetAnalystsListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/Analysts");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return await GetAsync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Same URL scheme with path "Forecast/Emitents", sent through GetAsync.
		/// </summary>
		public async Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>> GetEmitentListAsync(Elrolor.DataHub.Entities.ForecastService.Contracts.GetEmitentListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/Emitents");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return await GetAsync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Same URL scheme with path "Forecast/Securities", sent through GetAsync.
		/// </summary>
		public async Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>> GetSecurityListAsync(Elrolor.DataHub.Entities.ForecastService.Contracts.GetSecurityListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/Securities");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return await GetAsync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Same URL scheme with path "Forecast/TargetPrices", sent through GetAsync.
		/// </summary>
		public async Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>> GetTargetPriceListAsync(Elrolor.DataHub.Entities.ForecastService.Contracts.GetTargetPriceListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/TargetPrices");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return await GetAsync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Same URL scheme with path "Forecast/PriceConsensus", sent through GetAsync.
		/// </summary>
		public async Task<Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult>> GetPriceConsensusListAsync(Elrolor.DataHub.Entities.ForecastService.Contracts.GetPriceConsensusListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/PriceConsensus");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return await GetAsync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct).ConfigureAwait(false);
		}

		/// <summary>
		/// Synchronous twin of GetMarketMakerListAsync. It builds the identical URL but calls
		/// GetSync on the calling thread. It takes no timeout, so only the given token can stop the
		/// request; CancellationToken.None waits as long as GetSync allows.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> GetMarketMakerList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetMarketMakerListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/MarketMakers");
		
			urlStringBuilder.Append("?");

			// The filter is handled as in the async version, so both paths send the same query for
			// the same model.
			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			// The result is returned directly without a Task. Exceptions from GetSync reach the
			// caller without AggregateException wrapping.
			return GetSync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct);
		}

		/// <summary>
		/// Blocking counterpart of GetAnalystsListAsync; it builds the same "Forecast/Analysts" URL
		/// and calls GetSync.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> GetAnalystsList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetAnalystsListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/Analysts");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return GetSync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct);
		}

		/// <summary>
		/// Blocking counterpart of GetEmitentListAsync; it builds the same "Forecast/Emitents" URL
		/// and calls GetSync.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> GetEmitentList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetEmitentListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/Emitents");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return GetSync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct);
		}

		/// <summary>
		/// Blocking counterpart of GetSecurityListAsync; it builds the same "Forecast/Securities"
		/// URL and calls GetSync.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> GetSecurityList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetSecurityListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/Securities");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return GetSync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct);
		}

		/// <summary>
		/// Blocking counterpart of GetTargetPriceListAsync; it builds the same
		/// "Forecast/TargetPrices" URL and calls GetSync.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> GetTargetPriceList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetTargetPriceListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/TargetPrices");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return GetSync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct);
		}

		/// <summary>
		/// Blocking counterpart of GetPriceConsensusListAsync. It builds the same
		/// "Forecast/PriceConsensus" URL, with a null filter omitted and the token last, and calls
		/// GetSync.
		/// </summary>
		public Elrolor.DataHub.Client.IDisposableResult<Elrolor.DataHub.Entities.TableResult> GetPriceConsensusList(Elrolor.DataHub.Entities.ForecastService.Contracts.GetPriceConsensusListRequest model, CancellationToken ct)
		{
			var urlStringBuilder = new StringBuilder("Forecast/PriceConsensus");
		
			urlStringBuilder.Append("?");

			if (model.filter != null)
			{
				urlStringBuilder.Append("filter");
				urlStringBuilder.Append("=");
				urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<System.String>(model.filter));
				urlStringBuilder.Append("&");
			}

			urlStringBuilder.Append("token");
			urlStringBuilder.Append("=");
			urlStringBuilder.Append(QueryStringConverter.ConvertObjectToString<string>(this.Token));

			return GetSync<Elrolor.DataHub.Entities.TableResult>(urlStringBuilder.ToString(), ct);
		}	}
}
