/*
 * Calls a group of DataHub endpoints under "Moex/" in three parallel styles: task-based Async
 * methods, blocking synchronous methods, and Begin/End pairs in the APM pattern. Each operation
 * builds a relative query string that ends with the client's Token. The Securities, Futures,
 * Options and HistoryColumns queries can put an optional filter before it, and History alone sends
 * its request model as a POST body. Each Begin method turns a timeout into a cancellation token,
 * starts the matching Async method and adapts that task with ToApm; the End method casts the
 * IAsyncResult back to the task and blocks for its result. The synchronous methods repeat the same
 * query building but call the base GetSync or PostSync instead.
 */
namespace Elrolor.DataHub.Services
{
    using System;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    using Elrolor.DataHub.Entities;
    using Elrolor.DataHub.Entities.MoexService.Contracts;
    using Elrolor.DataHub.Entities.Utils;

    using Elrolor.DataHub.Client;

    /// <summary>
    /// Relies on the base DataHubClient for Token and for the GetAsync, PostAsync, GetSync and
    /// PostSync calls; each member here only chooses the path, the query parameters and the HTTP
    /// verb for one operation.
    /// </summary>
    public class MoexServiceClient : DataHubClient
    {
        /// <summary>
        /// Passes the connection settings straight to the base class; this class keeps no state of
        /// its own.
        /// </summary>
        public MoexServiceClient(ClientConnectionSettings connectionSettings)
            : base(connectionSettings)
        {
        }

        /// <summary>
        /// Starts GetBoardsListAsync and hands callback and state to ToApm; the result must be
        /// collected with EndGetBoardsList using the IAsyncResult returned here.
        /// </summary>
        public IAsyncResult BeginGetBoardsList(GetBoardsListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A zero timeout means no time limit, so CancellationToken.None is used. Any other
            // value arms a CancellationTokenSource that signals cancellation once that span has
            // passed, so a 30-second timeout cancels the token 30 seconds after the call starts. A
            // negative timeout other than -1 ms makes the CancellationTokenSource constructor
            // throw before any request is made.
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            // The End methods cast this object back to the Async method's Task type, so passing an
            // IAsyncResult from a different Begin method fails with InvalidCastException.
            return this.GetBoardsListAsync(model, token).ToApm(callback, state);
        }

        /// <summary>
        /// Reading Task.Result blocks the calling thread until the request finishes, so calling
        /// this before the callback fires simply waits.
        /// </summary>
        public IDisposableResult<BoardsResponse> EndGetBoardsList(IAsyncResult asyncResult)
        {
            try
            {
                // Result wraps any failure of the task, including cancellation from the Begin
                // timeout, in an AggregateException.
                return ((Task<IDisposableResult<BoardsResponse>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                // Rethrows the first inner exception so callers see the original exception type
                // rather than the AggregateException wrapper.
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// Same timeout and ToApm scheme as the boards pair, for the SecColumns endpoint; the
        /// result is a TableResult.
        /// </summary>
        public IAsyncResult BeginGetSecColumnsList(GetSecColumnsListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetSecColumnsListAsync(model, token).ToApm(callback, state);
        }

        /// <summary>
        /// Must receive the IAsyncResult from BeginGetSecColumnsList, and unwraps
        /// AggregateException the same way as EndGetBoardsList.
        /// </summary>
        public IDisposableResult<Entities.TableResult> EndGetSecColumnsList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// The request's filter, when set, reaches the query through GetSecuritiesListAsync; the
        /// timeout handling matches the other Begin methods.
        /// </summary>
        public IAsyncResult BeginGetSecuritiesList(GetSecuritiesListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetSecuritiesListAsync(model, token).ToApm(callback, state);
        }

        /// <summary>
        /// Blocks on the Securities task and unwraps AggregateException to its inner exception.
        /// </summary>
        public IDisposableResult<Entities.TableResult> EndGetSecuritiesList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// Begin half for the FuturesColumns endpoint; its query carries only the token.
        /// </summary>
        public IAsyncResult BeginGetFuturesColumnsList(GetFuturesColumnsListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetFuturesColumnsListAsync(model, token).ToApm(callback, state);
        }

        public IDisposableResult<Entities.TableResult> EndGetFuturesColumnsList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// Begin half for Futures; a non-null filter on the model is added to the query.
        /// </summary>
        public IAsyncResult BeginGetFuturesList(GetFuturesListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetFuturesListAsync(model, token).ToApm(callback, state);
        }

        public IDisposableResult<Entities.TableResult> EndGetFuturesList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// Begin half for OptionColumns; the query carries only the token.
        /// </summary>
        public IAsyncResult BeginGetOptionColumnsList(GetOptionColumnsListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetOptionColumnsListAsync(model, token).ToApm(callback, state);
        }

        public IDisposableResult<Entities.TableResult> EndGetOptionColumnsList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// Begin half for Options; a non-null filter on the model is added to the query.
        /// </summary>
        public IAsyncResult BeginGetOptionsList(GetOptionsListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetOptionsListAsync(model, token).ToApm(callback, state);
        }

        public IDisposableResult<Entities.TableResult> EndGetOptionsList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// Begin half for HistoryColumns; unlike the other column lists, this query can carry a
        /// filter.
        /// </summary>
        public IAsyncResult BeginGetHistoryColumnsList(GetHistoryColumnsListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetHistoryColumnsListAsync(model, token).ToApm(callback, state);
        }

        public IDisposableResult<Entities.TableResult> EndGetHistoryColumnsList(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// History is the only Begin method whose Async counterpart posts the request model as a
        /// body instead of encoding it in the query.
        /// </summary>
        public IAsyncResult BeginGetHistory(GetHistoryRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var token = timeout.Ticks == 0L ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return this.GetHistoryAsync(model, token).ToApm(callback, state);
        }

        /// <summary>
        /// Blocks on the History POST task and rethrows its inner exception.
        /// </summary>
        public IDisposableResult<Entities.TableResult> EndGetHistory(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<Entities.TableResult>>)asyncResult).Result;
            }
            catch (AggregateException exception)
            {
                throw exception.InnerException;
            }
        }
        /// <summary>
        /// Builds "Moex/Boards?token=&lt;token&gt;", where the token is the only query parameter.
        /// </summary>
        public async Task<IDisposableResult<BoardsResponse>> GetBoardsListAsync(GetBoardsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Boards");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            // QueryStringConverter turns the client's Token into its query-string form; every
            // operation in this class appends it this way.
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            // ConfigureAwait(false) keeps the continuation after the base GetAsync from resuming
            // on the caller's synchronization context.
            return await this.GetAsync<BoardsResponse>(query.ToString(), ct).ConfigureAwait(false);
        }

        public async Task<IDisposableResult<Entities.TableResult>> GetSecColumnsListAsync(GetSecColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/SecColumns");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return await this.GetAsync<Entities.TableResult>(query.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// The model must not be null, because its filter is read directly. With a filter the path
        /// becomes "Moex/Securities?filter=&lt;filter&gt;&amp;token=&lt;token&gt;"; with a null
        /// filter it is "Moex/Securities?token=&lt;token&gt;".
        /// </summary>
        public async Task<IDisposableResult<Entities.TableResult>> GetSecuritiesListAsync(GetSecuritiesListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Securities");

            query.Append("?");
            // A null filter leaves the parameter out entirely rather than sending an empty value.
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                // The "&" separating filter from token is written only together with the filter,
                // so the query never holds a dangling separator.
                query.Append("&");
            }
            // The token is always the final parameter, whether or not a filter came before it.
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return await this.GetAsync<Entities.TableResult>(query.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Only the token is added to the query for the FuturesColumns endpoint.
        /// </summary>
        public async Task<IDisposableResult<Entities.TableResult>> GetFuturesColumnsListAsync(GetFuturesColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/FuturesColumns");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return await this.GetAsync<Entities.TableResult>(query.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Same shape as GetSecuritiesListAsync for "Moex/Futures": an optional filter first, then
        /// the token. The model must not be null.
        /// </summary>
        public async Task<IDisposableResult<Entities.TableResult>> GetFuturesListAsync(GetFuturesListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Futures");

            query.Append("?");
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                query.Append("&");
            }
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return await this.GetAsync<Entities.TableResult>(query.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Only the token is added to the query for the OptionColumns endpoint.
        /// </summary>
        public async Task<IDisposableResult<Entities.TableResult>> GetOptionColumnsListAsync(GetOptionColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/OptionColumns");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return await this.GetAsync<Entities.TableResult>(query.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Same filter-then-token layout as the Securities and Futures queries, for "Moex/Options".
        /// The model must not be null.
        /// </summary>
        public async Task<IDisposableResult<Entities.TableResult>> GetOptionsListAsync(GetOptionsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Options");

            query.Append("?");
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                query.Append("&");
            }
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return await this.GetAsync<Entities.TableResult>(query.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Filter-then-token layout for "Moex/HistoryColumns"; the model must not be null because
        /// its filter is read directly.
        /// </summary>
        public async Task<IDisposableResult<Entities.TableResult>> GetHistoryColumnsListAsync(GetHistoryColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/HistoryColumns");

            query.Append("?");
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                query.Append("&");
            }
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return await this.GetAsync<Entities.TableResult>(query.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the whole GetHistoryRequest to PostAsync as the body, while the token still
        /// travels in the query string, giving "Moex/History?token=&lt;token&gt;".
        /// </summary>
        public async Task<IDisposableResult<Entities.TableResult>> GetHistoryAsync(GetHistoryRequest model, CancellationToken ct)
        {
            var query = "Moex/History";

            // Plain concatenation yields the same "?token=" form that the other methods assemble
            // piece by piece with StringBuilder.
            query += "?token=" + QueryStringConverter.ConvertObjectToString(this.Token);

            return await this.PostAsync<Entities.TableResult, GetHistoryRequest>(query, model, ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Synchronous twin of GetBoardsListAsync: it builds the same query but returns through the
        /// base GetSync. There is no Begin-style timeout here, so cancellation depends only on ct.
        /// </summary>
        public IDisposableResult<BoardsResponse> GetBoardsList(GetBoardsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Boards");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            // The result comes back on the calling thread, with no task to unwrap.
            return this.GetSync<BoardsResponse>(query.ToString(), ct);
        }

        public IDisposableResult<Entities.TableResult> GetSecColumnsList(GetSecColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/SecColumns");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return this.GetSync<Entities.TableResult>(query.ToString(), ct);
        }

        /// <summary>
        /// Builds exactly the same query as GetSecuritiesListAsync, so a change to the parameter
        /// layout must be made in both methods.
        /// </summary>
        public IDisposableResult<Entities.TableResult> GetSecuritiesList(GetSecuritiesListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Securities");

            query.Append("?");
            // A null model throws here before any request is sent, as in the async version.
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                query.Append("&");
            }
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return this.GetSync<Entities.TableResult>(query.ToString(), ct);
        }

        /// <summary>
        /// Synchronous FuturesColumns call whose query carries only the token.
        /// </summary>
        public IDisposableResult<Entities.TableResult> GetFuturesColumnsList(GetFuturesColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/FuturesColumns");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return this.GetSync<Entities.TableResult>(query.ToString(), ct);
        }

        /// <summary>
        /// Synchronous Futures call with the same optional filter as GetFuturesListAsync.
        /// </summary>
        public IDisposableResult<Entities.TableResult> GetFuturesList(GetFuturesListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Futures");

            query.Append("?");
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                query.Append("&");
            }
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return this.GetSync<Entities.TableResult>(query.ToString(), ct);
        }

        /// <summary>
        /// Synchronous OptionColumns call whose query carries only the token.
        /// </summary>
        public IDisposableResult<Entities.TableResult> GetOptionColumnsList(GetOptionColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/OptionColumns");

            query.Append("?");
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return this.GetSync<Entities.TableResult>(query.ToString(), ct);
        }

        /// <summary>
        /// Synchronous Options call with the same optional filter as GetOptionsListAsync.
        /// </summary>
        public IDisposableResult<Entities.TableResult> GetOptionsList(GetOptionsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/Options");

            query.Append("?");
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                query.Append("&");
            }
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return this.GetSync<Entities.TableResult>(query.ToString(), ct);
        }

        /// <summary>
        /// Synchronous HistoryColumns call with the same optional filter as its async version.
        /// </summary>
        public IDisposableResult<Entities.TableResult> GetHistoryColumnsList(GetHistoryColumnsListRequest model, CancellationToken ct)
        {
            var query = new StringBuilder("Moex/HistoryColumns");

            query.Append("?");
            if (model.filter != null)
            {
                query.Append("filter");
                query.Append("=");
                query.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                query.Append("&");
            }
            query.Append("token");
            query.Append("=");
            query.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            return this.GetSync<Entities.TableResult>(query.ToString(), ct);
        }

        /// <summary>
        /// Synchronous twin of GetHistoryAsync: the token goes in the query and the model is posted
        /// through PostSync.
        /// </summary>
        public IDisposableResult<Entities.TableResult> GetHistory(GetHistoryRequest model, CancellationToken ct)
        {
            var query = "Moex/History";

            query += "?token=" + QueryStringConverter.ConvertObjectToString(this.Token);

            return this.PostSync<Entities.TableResult, GetHistoryRequest>(query, model, ct);
        }

    }
}
