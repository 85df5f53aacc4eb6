/*
 * Client for the RUPrice endpoints, built on DataHubClient. Each operation comes in three forms.
 * An async method builds the request URL and calls the base GetAsync or PostAsync; a synchronous
 * twin builds the same URL and calls GetSync or PostSync; and a Begin/End pair wraps the async
 * method in the IAsyncResult pattern. GET operations put each non-null model member into the query
 * string, while the history operation sends its model as a POST body. Every URL ends with the
 * inherited Token as its last query parameter.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.Utils;
using Elrolor.DataHub.Entities.RUPriceService.Contracts;

namespace Elrolor.DataHub.Services
{
	/// <summary>
	/// Inherits Token, GetAsync, PostAsync, GetSync and PostSync from DataHubClient and keeps no
	/// state of its own.
	/// </summary>
	public class RUPriceServiceClient : DataHubClient
	{		
		/// <summary>
		/// Passes the settings unchanged to DataHubClient; nothing else is set up here.
		/// </summary>
		public RUPriceServiceClient(ClientConnectionSettings connectionSettings) : base(connectionSettings) { }
	
		#region APM

        #region BeginGetHistoryColumns

            public IAsyncResult BeginGetHistoryColumns(GetHistoryColumnsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
            {
                // A zero timeout means no time limit, and any other span creates a
                // CancellationTokenSource that cancels the token once the span elapses.
                // Timeout.InfiniteTimeSpan is also accepted, but any other negative span makes the
                // CancellationTokenSource constructor throw ArgumentOutOfRangeException before the
                // request starts.
                var cancellation = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
                // End casts this object back to Task<IDisposableResult<TableResult>>, so callers
                // must hand End exactly what Begin returned.
                return GetHistoryColumnsAsync(model, cancellation).ToApm(callback, state);
            }

            public IDisposableResult<TableResult> EndGetHistoryColumns(IAsyncResult asyncResult)
            {
                try
                {
                    // Result blocks until the task ends, and a fault or cancellation arrives
                    // wrapped in an AggregateException.
                    return ((Task<IDisposableResult<TableResult>>) asyncResult).Result;
                }
                catch (AggregateException ex)
                {
                    // Unwraps the exception so APM callers catch the same type the async method
                    // would throw when awaited.
                    throw ex.InnerException;
                }
            }
        #endregion

        #region BeginGetHistoryColumnGroups

            public IAsyncResult BeginGetHistoryColumnGroups(GetHistoryColumnGroupsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
            {
                // Uses the same timeout rule as BeginGetHistoryColumns, where zero disables
                // cancellation.
                var cancellation = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
                return GetHistoryColumnGroupsAsync(model, cancellation).ToApm(callback, state);
            }

            public IDisposableResult<TableResult> EndGetHistoryColumnGroups(IAsyncResult asyncResult)
            {
                try
                {
                    return ((Task<IDisposableResult<TableResult>>) asyncResult).Result;
                }
                catch (AggregateException ex)
                {
                    throw ex.InnerException;
                }
            }
        #endregion

        #region BeginGetHistory

            public IAsyncResult BeginGetHistory(GetHistoryRequest model, TimeSpan timeout, AsyncCallback callback, object state)
            {
                // Uses the same timeout rule; here the token bounds a POST rather than a GET.
                var cancellation = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
                return GetHistoryAsync(model, cancellation).ToApm(callback, state);
            }

            public IDisposableResult<TableResult> EndGetHistory(IAsyncResult asyncResult)
            {
                try
                {
                    return ((Task<IDisposableResult<TableResult>>) asyncResult).Result;
                }
                catch (AggregateException ex)
                {
                    throw ex.InnerException;
                }
            }
        #endregion

        #region BeginGetSecuritiesList

            public IAsyncResult BeginGetSecuritiesList(GetSecuritiesListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
            {
                var cancellation = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
                return GetSecuritiesListAsync(model, cancellation).ToApm(callback, state);
            }

            public IDisposableResult<TableResult> EndGetSecuritiesList(IAsyncResult asyncResult)
            {
                try
                {
                    return ((Task<IDisposableResult<TableResult>>) asyncResult).Result;
                }
                catch (AggregateException ex)
                {
                    throw ex.InnerException;
                }
            }
        #endregion

		#endregion

		#region Requests 


        /// <summary>
        /// RUPrice/HistoryColumns
        /// </summary>
        /// <param name="model">{filter}</param>
        public async Task<IDisposableResult<TableResult>> GetHistoryColumnsAsync(GetHistoryColumnsRequest model, CancellationToken ct)
        {
            // The '?' is always appended because the token parameter always follows, even when no
            // optional member is set.
            var url = new StringBuilder("RUPrice/HistoryColumns");
            url.Append("?");
                            
                    // The model must be non-null, or this access throws NullReferenceException. A
                    // null filter is left out of the query entirely rather than sent empty.
                    if(model.filter != null)
                    {
                        url.Append("filter");
                        url.Append("=");
                            // No escaping happens here, so the query text is exactly what
                            // QueryStringConverter returns.
                            url.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                        // Each included parameter ends with '&', so the token that follows needs
                        // no separator of its own. With filter null the URL is
                        // RUPrice/HistoryColumns?token=…, and with filter set it is
                        // RUPrice/HistoryColumns?filter=…&token=….
                        url.Append("&");	
                    }
                            
            url.Append("token");
            url.Append("=");
            // Token is inherited from DataHubClient and is always sent as the last parameter.
            url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // ConfigureAwait(false) avoids resuming on the caller's synchronization context. This
            // helps keep the blocking Result in the End methods from deadlocking on a
            // single-threaded context.
            var result = await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
            return result;
        }
        

        /// <summary>
        /// RUPrice/HistoryColumnGroups
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetHistoryColumnGroupsAsync(GetHistoryColumnGroupsRequest model, CancellationToken ct)
        {
            var url = new StringBuilder("RUPrice/HistoryColumnGroups");
            // This operation sends no model members, so the query holds only the token.
            url.Append("?");
                    
            url.Append("token");
            url.Append("=");
            url.Append(QueryStringConverter.ConvertObjectToString(Token));

            var result = await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
            return result;
        }
        

        /// <summary>
        /// RUPrice/Securities
        /// </summary>
        /// <param name="model">{actual_date,version}</param>
        public async Task<IDisposableResult<TableResult>> GetSecuritiesListAsync(GetSecuritiesListRequest model, CancellationToken ct)
        {
            var url = new StringBuilder("RUPrice/Securities");
            url.Append("?");
                            
                    // actual_date is a string and is sent as given; only null leaves it out.
                    if(model.actual_date != null)
                    {
                        url.Append("actual_date");
                        url.Append("=");
                            url.Append(QueryStringConverter.ConvertObjectToString(model.actual_date));
                        url.Append("&");	
                    }
                            
                    // Only null leaves version out, so 0 is still sent. For example, actual_date
                    // null with version 0 gives RUPrice/Securities?version=…&token=….
                    if(model.version != null)
                    {
                        url.Append("version");
                        url.Append("=");
                            url.Append(QueryStringConverter.ConvertObjectToString(model.version));
                        url.Append("&");	
                    }
                            
            url.Append("token");
            url.Append("=");
            url.Append(QueryStringConverter.ConvertObjectToString(Token));

            var result = await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
            return result;
        }
        

        /// <summary>
        /// RUPrice/History
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetHistoryAsync(GetHistoryRequest model, CancellationToken ct)
        {
            // This is a POST endpoint: PostAsync carries the model in the request body, and only
            // the token goes in the query string.
            var url = "RUPrice/History";
            // Plain concatenation is enough here because this URL always has exactly one
            // parameter.
            url += "?token=" + QueryStringConverter.ConvertObjectToString(Token);
            var result = await PostAsync<TableResult, GetHistoryRequest>(url, model, ct).ConfigureAwait(false);
            return result;
        }
		#endregion

		#region SyncMethods

        #region GetHistoryColumns

            /// <param name="model">filter</param>
            public IDisposableResult<TableResult> GetHistoryColumns(GetHistoryColumnsRequest model, CancellationToken ct)
            {
                // Builds the same URL as GetHistoryColumnsAsync but sends it through the blocking
                // GetSync, so any parameter change must be made in both methods to keep them in
                // step.
                var url = new StringBuilder("RUPrice/HistoryColumns");
                url.Append("?");
                if(model.filter != null)
                {
                    url.Append("filter");
                    url.Append("=");
                    url.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                    url.Append("&");
                }
                url.Append("token");
                url.Append("=");
                url.Append(QueryStringConverter.ConvertObjectToString(Token));
                return GetSync<TableResult>(url.ToString(), ct);
            }
        #endregion

        #region GetHistoryColumnGroups

            public IDisposableResult<TableResult> GetHistoryColumnGroups(GetHistoryColumnGroupsRequest model, CancellationToken ct)
            {
                // The query holds only the token, matching GetHistoryColumnGroupsAsync.
                var url = new StringBuilder("RUPrice/HistoryColumnGroups");
                url.Append("?");
                url.Append("token");
                url.Append("=");
                url.Append(QueryStringConverter.ConvertObjectToString(Token));
                return GetSync<TableResult>(url.ToString(), ct);
            }
        #endregion

        #region GetSecuritiesList

            /// <param name="model">actual_date,version</param>
            public IDisposableResult<TableResult> GetSecuritiesList(GetSecuritiesListRequest model, CancellationToken ct)
            {
                // Builds the same URL as GetSecuritiesListAsync: each non-null member adds
                // name=value&, and the token closes the query.
                var url = new StringBuilder("RUPrice/Securities");
                url.Append("?");
                if(model.actual_date != null)
                {
                    url.Append("actual_date");
                    url.Append("=");
                    url.Append(QueryStringConverter.ConvertObjectToString(model.actual_date));
                    url.Append("&");
                }
                if(model.version != null)
                {
                    url.Append("version");
                    url.Append("=");
                    url.Append(QueryStringConverter.ConvertObjectToString(model.version));
                    url.Append("&");
                }
                url.Append("token");
                url.Append("=");
                url.Append(QueryStringConverter.ConvertObjectToString(Token));
                return GetSync<TableResult>(url.ToString(), ct);
            }
        #endregion

        #region GetHistory

            public IDisposableResult<TableResult> GetHistory(GetHistoryRequest model, CancellationToken ct)
            {
                // Matches GetHistoryAsync, with the token in the query and the model as the POST
                // body, but sends it through PostSync and returns without awaiting.
                var url = "RUPrice/History";
                url += "?token=" + QueryStringConverter.ConvertObjectToString(Token);
                return PostSync<TableResult, GetHistoryRequest>(url, model, ct);
            }
        #endregion		
		#endregion
	}
}
