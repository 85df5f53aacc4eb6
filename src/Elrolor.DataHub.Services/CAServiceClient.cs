/*
 * Sends GET requests for corporate-action reference data: sources, kind groups, kinds, field
 * descriptions and the actions themselves. Each *Async method builds a relative path and query
 * string from its request model and the inherited Token, then passes it to the inherited GetAsync.
 * Each method of the same name without the suffix builds the same string and calls GetSync
 * instead. The Begin/End pairs put the async methods into the Begin/End (APM) pattern: Begin turns
 * a timeout into a cancellation token and calls ToApm, and End casts the returned IAsyncResult
 * back to the task and reads its result.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.Utils;
using Elrolor.DataHub.Entities.CAService.Contracts;
using Newtonsoft.Json;
namespace Elrolor.DataHub.Services
{
    /// <summary>
    /// Gets connection handling, Token and the GetAsync/GetSync helpers from DataHubClient and adds
    /// no fields of its own, so each call depends only on its arguments and the base client's
    /// state.
    /// </summary>
    public class CAServiceClient : DataHubClient
    {
        public CAServiceClient(ClientConnectionSettings connectionSettings)
            : base(connectionSettings)
        {
        }
        public IAsyncResult BeginGetSourcesList(GetSourcesListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A zero timeout means no time limit. Any other value creates a
            // CancellationTokenSource that cancels itself when the span elapses, so
            // TimeSpan.FromSeconds(30) cancels the request 30 s after Begin runs. The value -1 ms
            // means never cancel, and any other negative span makes that constructor throw
            // ArgumentOutOfRangeException before a request is built.
            CancellationToken ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            // EndGetSourcesList casts this returned object to
            // Task<IDisposableResult<TableResult>>, so it must get this same IAsyncResult; passing
            // any other type throws InvalidCastException.
            return GetSourcesListAsync(model, ct).ToApm(callback, state);
        }
        public IDisposableResult<TableResult> EndGetSourcesList(IAsyncResult asyncResult)
        {
            try
            {
                // Reading Result blocks until the task finishes if it hasn't already, and raises a
                // failure or cancellation wrapped in AggregateException.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ae)
            {
                // Unwraps the aggregate so callers catch the underlying exception, such as the
                // cancellation caused by the timeout, instead of AggregateException. Only the
                // first inner exception is raised.
                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Same timeout-to-token conversion and ToApm wrapping as BeginGetSourcesList, completed by
        /// EndGetActionKindGroupList.
        /// </summary>
        public IAsyncResult BeginGetActionKindGroupList(GetActionKindGroupListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            CancellationToken ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetActionKindGroupListAsync(model, ct).ToApm(callback, state);
        }
        public IDisposableResult<TableResult> EndGetActionKindGroupList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ae)
            {
                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Same pattern for the Kinds endpoint. A model whose filter is null sends no filter
        /// parameter at all.
        /// </summary>
        public IAsyncResult BeginGetActionKindList(GetActionKindListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            CancellationToken ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetActionKindListAsync(model, ct).ToApm(callback, state);
        }
        public IDisposableResult<TableResult> EndGetActionKindList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ae)
            {
                throw ae.InnerException;
            }
        }

        public IAsyncResult BeginGetActionFieldList(GetActionFieldListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            CancellationToken ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetActionFieldListAsync(model, ct).ToApm(callback, state);
        }
        /// <summary>
        /// This pair carries ActionFieldsResponse instead of TableResult, so passing it an
        /// IAsyncResult from any other Begin method here fails the cast with InvalidCastException.
        /// </summary>
        public IDisposableResult<ActionFieldsResponse> EndGetActionFieldList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<ActionFieldsResponse>>)asyncResult).Result;
            }
            catch (AggregateException ae)
            {
                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Same pattern for the Actions endpoint, with End unwrapping AggregateException in the
        /// same way.
        /// </summary>
        public IAsyncResult BeginGetActionList(GetActionListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            CancellationToken ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetActionListAsync(model, ct).ToApm(callback, state);
        }
        public IDisposableResult<TableResult> EndGetActionList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ae)
            {
                throw ae.InnerException;
            }
        }
        /// <summary>
        /// The query holds only the token: "CorporateAction/Sources?token=" followed by Token
        /// converted by QueryStringConverter.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetSourcesListAsync(GetSourcesListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Sources");
            queryStringBuilder.Append("?");
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            // ConfigureAwait(false) lets this method's continuation run without the caller's
            // synchronization context, which helps avoid a deadlock when EndGetSourcesList blocks
            // on Result from that context.
            return await GetAsync<TableResult>(queryStringBuilder.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Same shape as GetSourcesListAsync; only the path differs.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetActionKindGroupListAsync(GetActionKindGroupListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/KindGroups");
            queryStringBuilder.Append("?");
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<TableResult>(queryStringBuilder.ToString(), ct).ConfigureAwait(false);
        }

        public async Task<IDisposableResult<TableResult>> GetActionKindListAsync(GetActionKindListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Kinds");
            queryStringBuilder.Append("?");
            // model must not be null, since model.filter is read without a check and would throw
            // NullReferenceException.
            if (model.filter != null)
            {
                queryStringBuilder.Append("filter");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                // Each optional parameter ends with '&' because token is always appended last, so
                // no separator is left dangling. Filter X gives
                // "CorporateAction/Kinds?filter=<X>&token=<token>", and a null filter gives
                // "CorporateAction/Kinds?token=<token>".
                queryStringBuilder.Append("&");
            }
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<TableResult>(queryStringBuilder.ToString(), ct).ConfigureAwait(false);
        }

        public async Task<IDisposableResult<ActionFieldsResponse>> GetActionFieldListAsync(GetActionFieldListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Fields");
            queryStringBuilder.Append("?");
            if (model.filter != null)
            {
                queryStringBuilder.Append("filter");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                queryStringBuilder.Append("&");
            }
            // A parameter left null is left out of the query entirely, not sent empty. With only
            // withDetails set, the query is "?withDetails=<value>&token=<token>".
            if ((model.withDetails != null))
            {
                queryStringBuilder.Append("withDetails");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.withDetails));
                queryStringBuilder.Append("&");
            }
            // Parameters keep a fixed order: filter, withDetails, withValues, then token.
            if ((model.withValues != null))
            {
                queryStringBuilder.Append("withValues");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.withValues));
                queryStringBuilder.Append("&");
            }
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            // This is the only endpoint here whose response is read as ActionFieldsResponse; the
            // others use TableResult.
            return await GetAsync<ActionFieldsResponse>(queryStringBuilder.ToString(), ct).ConfigureAwait(false);
        }

        public async Task<IDisposableResult<TableResult>> GetActionListAsync(GetActionListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Actions");
            queryStringBuilder.Append("?");
            if (model.filter != null)
            {
                queryStringBuilder.Append("filter");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                queryStringBuilder.Append("&");
            }
            // Parameters are appended in the order filter, instruments, companies and then token,
            // each only when non-null. With only companies set, the query is
            // "CorporateAction/Actions?companies=<value>&token=<token>".
            if (model.instruments != null)
            {
                queryStringBuilder.Append("instruments");
                queryStringBuilder.Append("=");
                // Whatever type instruments holds becomes a single query value through
                // QueryStringConverter, the same as filter and companies.
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.instruments));
                queryStringBuilder.Append("&");
            }
            if (model.companies != null)
            {
                queryStringBuilder.Append("companies");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.companies));
                queryStringBuilder.Append("&");
            }
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<TableResult>(queryStringBuilder.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Synchronous counterpart of GetSourcesListAsync. It builds the same string and hands it
        /// to GetSync instead of GetAsync. The two builders are separate copies, so a change to a
        /// path or parameter has to be made in both.
        /// </summary>
        public IDisposableResult<TableResult> GetSourcesList(GetSourcesListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Sources");
            queryStringBuilder.Append("?");
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            return GetSync<TableResult>(queryStringBuilder.ToString(), ct);
        }

        /// <summary>
        /// Synchronous counterpart of GetActionKindGroupListAsync, with the same token-only query.
        /// </summary>
        public IDisposableResult<TableResult> GetActionKindGroupList(GetActionKindGroupListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/KindGroups");
            queryStringBuilder.Append("?");
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            return GetSync<TableResult>(queryStringBuilder.ToString(), ct);
        }

        public IDisposableResult<TableResult> GetActionKindList(GetActionKindListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Kinds");
            queryStringBuilder.Append("?");
            // As in the async version, a null model throws NullReferenceException here, before any
            // request is made.
            if (model.filter != null)
            {
                queryStringBuilder.Append("filter");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                queryStringBuilder.Append("&");
            }
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            return GetSync<TableResult>(queryStringBuilder.ToString(), ct);
        }

        /// <summary>
        /// Synchronous counterpart of GetActionFieldListAsync. The parameter order and
        /// null-omission rules must match it for both to send the same query.
        /// </summary>
        public IDisposableResult<ActionFieldsResponse> GetActionFieldList(GetActionFieldListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Fields");
            queryStringBuilder.Append("?");
            if (model.filter != null)
            {
                queryStringBuilder.Append("filter");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                queryStringBuilder.Append("&");
            }
            if ((model.withDetails != null))
            {
                queryStringBuilder.Append("withDetails");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.withDetails));
                queryStringBuilder.Append("&");
            }
            if ((model.withValues != null))
            {
                queryStringBuilder.Append("withValues");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.withValues));
                queryStringBuilder.Append("&");
            }
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            // The result is typed ActionFieldsResponse, matching the async version.
            return GetSync<ActionFieldsResponse>(queryStringBuilder.ToString(), ct);
        }

        /// <summary>
        /// Synchronous counterpart of GetActionListAsync, with filter, instruments, companies and
        /// token appended in the same order.
        /// </summary>
        public IDisposableResult<TableResult> GetActionList(GetActionListRequest model, CancellationToken ct)
        {
            StringBuilder queryStringBuilder = new StringBuilder("CorporateAction/Actions");
            queryStringBuilder.Append("?");
            if (model.filter != null)
            {
                queryStringBuilder.Append("filter");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                queryStringBuilder.Append("&");
            }
            if (model.instruments != null)
            {
                queryStringBuilder.Append("instruments");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.instruments));
                queryStringBuilder.Append("&");
            }
            if (model.companies != null)
            {
                queryStringBuilder.Append("companies");
                queryStringBuilder.Append("=");
                queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(model.companies));
                queryStringBuilder.Append("&");
            }
            queryStringBuilder.Append("token");
            queryStringBuilder.Append("=");
            queryStringBuilder.Append(QueryStringConverter.ConvertObjectToString(Token));
            // The sync methods have no timeout parameter, so cancellation comes only from the ct
            // the caller passes in.
            return GetSync<TableResult>(queryStringBuilder.ToString(), ct);
        }
    }
}
