/*
 * Client for the Reuters endpoints, shaped like RUPriceServiceClient. Async methods build a URL
 * and call GetAsync or PostAsync, synchronous twins build the same URL for GetSync or PostSync,
 * and Begin/End pairs expose the async methods through IAsyncResult. Fields is a GET whose
 * non-null model members become query parameters, while FintoolRefData and EndOfDay POST their
 * models as the body. Each URL ends with the inherited Token.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.Utils;
using Elrolor.DataHub.Entities.ReutersService.Contracts;

namespace Elrolor.DataHub.Services
{
	public class ReutersServiceClient : DataHubClient
	{		
		/// <summary>
		/// Hands the settings to DataHubClient; this class adds no fields.
		/// </summary>
		public ReutersServiceClient(ClientConnectionSettings connectionSettings) : base(connectionSettings) { }
	
		#region APM

        #region BeginFintoolRefData

            public IAsyncResult BeginFintoolRefData(FintoolRefDataRequest model, TimeSpan timeout, AsyncCallback callback, object state)
            {
                // A zero timeout means no cancellation, and any other span cancels the token once
                // it elapses. A negative span other than Timeout.InfiniteTimeSpan throws here,
                // before the request starts.
                var cancellation = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
                // End casts this IAsyncResult back to the task, so End must receive the object
                // Begin returned.
                return FintoolRefDataAsync(model, cancellation).ToApm(callback, state);
            }

            public IDisposableResult<TableResult> EndFintoolRefData(IAsyncResult asyncResult)
            {
                try
                {
                    // Blocks until the request finishes, and a fault or cancellation surfaces as
                    // an AggregateException.
                    return ((Task<IDisposableResult<TableResult>>) asyncResult).Result;
                }
                catch (AggregateException ex)
                {
                    // Rethrows the inner exception so APM callers see what the async method would
                    // throw when awaited.
                    throw ex.InnerException;
                }
            }
        #endregion

        #region BeginEndOfDay

            public IAsyncResult BeginEndOfDay(EndOfDayRequest model, TimeSpan timeout, AsyncCallback callback, object state)
            {
                // Uses the same timeout handling as BeginFintoolRefData.
                var cancellation = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
                return EndOfDayAsync(model, cancellation).ToApm(callback, state);
            }

            public IDisposableResult<TableResult> EndEndOfDay(IAsyncResult asyncResult)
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

        #region BeginGetFields

            public IAsyncResult BeginGetFields(GetFieldsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
            {
                var cancellation = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
                return GetFieldsAsync(model, cancellation).ToApm(callback, state);
            }

            public IDisposableResult<TableResult> EndGetFields(IAsyncResult asyncResult)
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
        /// Reuters/Fields
        /// </summary>
        /// <param name="model">{template,filter}</param>
        public async Task<IDisposableResult<TableResult>> GetFieldsAsync(GetFieldsRequest model, CancellationToken ct)
        {
            var url = new StringBuilder("Reuters/Fields");
            // The '?' is always needed because the token parameter always follows.
            url.Append("?");
                            
                    // The model must be non-null. template and filter are each left out when null
                    // and otherwise added as name=value&, in that order.
                    if(model.template != null)
                    {
                        url.Append("template");
                        url.Append("=");
                            url.Append(QueryStringConverter.ConvertObjectToString(model.template));
                        url.Append("&");	
                    }
                            
                    if(model.filter != null)
                    {
                        url.Append("filter");
                        url.Append("=");
                            url.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                        // The trailing '&' lets the token follow directly. With both members set
                        // the URL is Reuters/Fields?template=…&filter=…&token=…, and with neither
                        // it is Reuters/Fields?token=….
                        url.Append("&");	
                    }
                            
            url.Append("token");
            url.Append("=");
            // Values are not escaped here, so the query text is exactly what QueryStringConverter
            // returns.
            url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // ConfigureAwait(false) keeps the continuation off the caller's context, which matters
            // because EndGetFields blocks on Result.
            var result = await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
            return result;
        }
        

        /// <summary>
        /// Reuters/FintoolRefData
        /// </summary>
        public async Task<IDisposableResult<TableResult>> FintoolRefDataAsync(FintoolRefDataRequest model, CancellationToken ct)
        {
            // This is a POST endpoint: the request model goes in the body and only the token is in
            // the query string.
            var url = "Reuters/FintoolRefData";
            url += "?token=" + QueryStringConverter.ConvertObjectToString(Token);
            var result = await PostAsync<TableResult, FintoolRefDataRequest>(url, model, ct).ConfigureAwait(false);
            return result;
        }
        

        /// <summary>
        /// Reuters/EndOfDay
        /// </summary>
        public async Task<IDisposableResult<TableResult>> EndOfDayAsync(EndOfDayRequest model, CancellationToken ct)
        {
            // Has the same POST shape as FintoolRefDataAsync, with EndOfDayRequest as the body.
            var url = "Reuters/EndOfDay";
            url += "?token=" + QueryStringConverter.ConvertObjectToString(Token);
            var result = await PostAsync<TableResult, EndOfDayRequest>(url, model, ct).ConfigureAwait(false);
            return result;
        }
		#endregion

		#region SyncMethods

        #region GetFields

            /// <param name="model">template,filter</param>
            public IDisposableResult<TableResult> GetFields(GetFieldsRequest model, CancellationToken ct)
            {
                // Repeats GetFieldsAsync's URL building for the blocking GetSync path, so any
                // parameter change must be applied to both.
                var url = new StringBuilder("Reuters/Fields");
                url.Append("?");
                if(model.template != null)
                {
                    url.Append("template");
                    url.Append("=");
                    url.Append(QueryStringConverter.ConvertObjectToString(model.template));
                    url.Append("&");
                }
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

        #region FintoolRefData

            public IDisposableResult<TableResult> FintoolRefData(FintoolRefDataRequest model, CancellationToken ct)
            {
                // Puts the token in the query and the model in the body, and sends them through
                // the blocking PostSync.
                var url = "Reuters/FintoolRefData";
                url += "?token=" + QueryStringConverter.ConvertObjectToString(Token);
                return PostSync<TableResult, FintoolRefDataRequest>(url, model, ct);
            }
        #endregion

        #region EndOfDay

            public IDisposableResult<TableResult> EndOfDay(EndOfDayRequest model, CancellationToken ct)
            {
                // Synchronous EndOfDay call with the same URL and body as EndOfDayAsync, sent via
                // PostSync.
                var url = "Reuters/EndOfDay";
                url += "?token=" + QueryStringConverter.ConvertObjectToString(Token);
                return PostSync<TableResult, EndOfDayRequest>(url, model, ct);
            }
        #endregion		
		#endregion
	}
}
