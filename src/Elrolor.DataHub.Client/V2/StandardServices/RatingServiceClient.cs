/*
 * Builds query-string URLs for seven rating endpoints under "Rating/" and sends each as a GET
 * request through the base client, which returns an IDisposableResult<TableResult>. Each endpoint
 * is offered three ways: a blocking method that calls GetSync, a task-based method that awaits
 * GetAsync, and a Begin/End pair that wraps the task-based method for callback-style callers. The
 * blocking and task-based variants of an endpoint build the same URL from their request model.
 * Each adds a "name=value&" pair only for fields that are set and always ends with the inherited
 * Token. Each Begin call must be finished by the matching End call on the same IAsyncResult, which
 * blocks until the task completes and unwraps its exception.
 */
using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.RatingService.Contracts;
using Elrolor.DataHub.Entities.Utils;

using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Elrolor.DataHub.Services
{
    /// <summary>
    /// Declares no fields of its own, so every request relies on the connection settings and Token
    /// held by DataHubClient, and all methods share whatever token that instance holds when they
    /// run.
    /// </summary>
    public class RatingServiceClient : DataHubClient
    {
        /// <summary>
        /// Passes the settings straight to DataHubClient and does not check them.
        /// </summary>
        public RatingServiceClient(ClientConnectionSettings connectionSettings)
            : base(connectionSettings)
        {}

        /// <summary>
        /// Begins an asynchronous requests to /Rating/ListRatings
        /// </summary>
        public IAsyncResult BeginGetListRatings(GetListRatingsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A zero timeout means no time limit, using CancellationToken.None. Any other value
            // creates a source whose token cancels once the interval elapses, for example 30
            // seconds after this call. Under CancellationTokenSource rules, a negative span other
            // than -1 ms throws ArgumentOutOfRangeException before any request is sent.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            // The request starts here through GetListRatingsAsync, and ToApm turns its task into
            // the returned IAsyncResult. The callback and state are passed to ToApm unchanged.
            return GetListRatingsAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetListRatings(IAsyncResult asyncResult)
        {
            // Accepts only the IAsyncResult from BeginGetListRatings, because it is cast to
            // Task<IDisposableResult<TableResult>> and any other object throws
            // InvalidCastException. Result blocks until the request finishes. A failure or
            // cancellation, which Result wraps in an AggregateException, is rethrown as the inner
            // exception, so callers see the same exception type that awaiting GetListRatingsAsync
            // would give.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/ListRatings
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetListRatingsAsync(GetListRatingsRequest model, CancellationToken ct)
        {
            // The path has no scheme or host and is passed to GetAsync as written.
            StringBuilder url = new StringBuilder("Rating/ListRatings");
            // "?" is added unconditionally because the token pair is always appended below, so the
            // query part is never empty.
            url.Append("?");
            // Each optional parameter is written as "name=value&" only when it is non-null. The
            // trailing "&" never dangles because the token pair always follows. Example with
            // converted values F and T: a null filter gives "Rating/ListRatings?token=T", and a
            // set filter gives "Rating/ListRatings?filter=F&token=T".
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            // The token goes last and has no trailing "&", which closes the query. Its value is
            // read from the inherited Token property when the URL is built. All values pass
            // through QueryStringConverter, so any escaping depends on that converter.
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // ConfigureAwait(false) lets this method's own continuation run without the captured
            // synchronization context. This matters when EndGetListRatings is blocking on Result
            // on a thread that owns that context.
            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/ListRatings
        /// </summary>
        public IDisposableResult<TableResult> GetListRatings(GetListRatingsRequest model, CancellationToken ct)
        {
            // Builds exactly the same URL as GetListRatingsAsync. A parameter added to one method
            // must be added to the other, or the blocking and task-based calls will send different
            // queries.
            StringBuilder url = new StringBuilder("Rating/ListRatings");
            url.Append("?");
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // This overload takes no timeout. To bound the call, pass a token from a timed
            // CancellationTokenSource, as the Begin methods do.
            return GetSync<TableResult>(url.ToString(), ct);
        }

        /// <summary>
        /// Begins an asynchronous requests to /Rating/ListCompanies
        /// </summary>
        public IAsyncResult BeginGetListCompanies(GetListCompaniesRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Same rule as BeginGetListRatings: zero ticks disables the time limit, and any
            // positive span cancels the request after it elapses.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetListCompaniesAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetListCompanies(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult from BeginGetListCompanies. It blocks until completion
            // and rethrows the inner exception, not the AggregateException.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/ListCompanies
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetListCompaniesAsync(GetListCompaniesRequest model, CancellationToken ct)
        {
            // ListCompanies takes the same single optional filter as ListRatings, so the URL has
            // the same shape apart from the path, for example
            // "Rating/ListCompanies?filter=F&token=T".
            StringBuilder url = new StringBuilder("Rating/ListCompanies");
            url.Append("?");
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/ListCompanies
        /// </summary>
        public IDisposableResult<TableResult> GetListCompanies(GetListCompaniesRequest model, CancellationToken ct)
        {
            // Same URL as GetListCompaniesAsync; keep the two in step.
            StringBuilder url = new StringBuilder("Rating/ListCompanies");
            url.Append("?");
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // Blocks the calling thread until GetSync returns, with cancellation only through ct.
            return GetSync<TableResult>(url.ToString(), ct);
        }

        /// <summary>
        /// Begins an asynchronous requests to /Rating/ListSecurities
        /// </summary>
        public IAsyncResult BeginGetListSecurities(GetListSecuritiesRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Zero ticks means no time limit; any other span cancels the request once it elapses.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetListSecuritiesAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetListSecurities(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult from BeginGetListSecurities, or the cast throws.
            // Failures are rethrown unwrapped.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/ListSecurities
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetListSecuritiesAsync(GetListSecuritiesRequest model, CancellationToken ct)
        {
            // Same filter-then-token shape as the other list endpoints. With no filter it gives
            // "Rating/ListSecurities?token=T".
            StringBuilder url = new StringBuilder("Rating/ListSecurities");
            url.Append("?");
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/ListSecurities
        /// </summary>
        public IDisposableResult<TableResult> GetListSecurities(GetListSecuritiesRequest model, CancellationToken ct)
        {
            // Same URL as GetListSecuritiesAsync; a change to one needs the same change in the
            // other.
            StringBuilder url = new StringBuilder("Rating/ListSecurities");
            url.Append("?");
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return GetSync<TableResult>(url.ToString(), ct);
        }

        /// <summary>
        /// Begins an asynchronous requests to /Rating/CompanyRatings
        /// </summary>
        public IAsyncResult BeginGetCompanyRatings(GetCompanyRatingsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Zero ticks means no time limit; any other span cancels the request once it elapses.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetCompanyRatingsAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetCompanyRatings(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult from BeginGetCompanyRatings. It blocks on Result and
            // rethrows the inner exception.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/CompanyRatings
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetCompanyRatingsAsync(GetCompanyRatingsRequest model, CancellationToken ct)
        {
            // CompanyRatings accepts up to four optional pairs, written in the fixed order id,
            // idType, date, filter, followed by the token.
            StringBuilder url = new StringBuilder("Rating/CompanyRatings");
            url.Append("?");
            if (model.id != null)
            {
                url.Append("id"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.id)); url.Append("&");
            }
            if (model.idType != null)
            {
                url.Append("idType"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.idType)); url.Append("&");
            }
            if (model.date != null)
            {
                url.Append("date"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.date)); url.Append("&");
            }
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            // The token is always the final pair, with no "&" after it.
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/CompanyRatings
        /// </summary>
        public IDisposableResult<TableResult> GetCompanyRatings(GetCompanyRatingsRequest model, CancellationToken ct)
        {
            // Same four optional pairs in the same order as GetCompanyRatingsAsync; keep the two
            // in step.
            StringBuilder url = new StringBuilder("Rating/CompanyRatings");
            url.Append("?");
            if (model.id != null)
            {
                url.Append("id"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.id)); url.Append("&");
            }
            if (model.idType != null)
            {
                url.Append("idType"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.idType)); url.Append("&");
            }
            if (model.date != null)
            {
                url.Append("date"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.date)); url.Append("&");
            }
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // Blocking counterpart of GetCompanyRatingsAsync, cancellable only through ct.
            return GetSync<TableResult>(url.ToString(), ct);
        }

        /// <summary>
        /// Begins an asynchronous requests to /Rating/CompanyRatingsHist
        /// </summary>
        public IAsyncResult BeginGetCompanyRatingsHistory(GetCompanyRatingsHistoryRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Methods named ...History in this class call the path "Rating/CompanyRatingsHist".
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetCompanyRatingsHistoryAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetCompanyRatingsHistory(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult from BeginGetCompanyRatingsHistory. It blocks and
            // rethrows the inner exception.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/CompanyRatingsHist
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetCompanyRatingsHistoryAsync(GetCompanyRatingsHistoryRequest model, CancellationToken ct)
        {
            // The pair order is id, idType, dateFrom, dateTo, sort, ratings, then token.
            StringBuilder url = new StringBuilder("Rating/CompanyRatingsHist");
            url.Append("?");
            if (model.id != null)
            {
                url.Append("id"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.id)); url.Append("&");
            }
            if (model.idType != null)
            {
                url.Append("idType"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.idType)); url.Append("&");
            }
            // dateFrom and dateTo are sent independently, so leaving either null leaves that end
            // of the range open. The code does not check that dateFrom comes before dateTo.
            if (model.dateFrom != null)
            {
                url.Append("dateFrom"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom)); url.Append("&");
            }
            if (model.dateTo != null)
            {
                url.Append("dateTo"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateTo)); url.Append("&");
            }
            // sort is appended without a null check, so every request to this endpoint carries
            // "sort=" with its converted value. Example with only sort S set:
            // "Rating/CompanyRatingsHist?sort=S&token=T". GetRatingsHistory, by contrast, omits a
            // null sort.
            url.Append("sort"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.sort)); url.Append("&");
            if (model.ratings != null)
            {
                url.Append("ratings"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.ratings)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/CompanyRatingsHist
        /// </summary>
        public IDisposableResult<TableResult> GetCompanyRatingsHistory(GetCompanyRatingsHistoryRequest model, CancellationToken ct)
        {
            // Same URL as GetCompanyRatingsHistoryAsync, including the unconditional sort pair;
            // keep them in step.
            StringBuilder url = new StringBuilder("Rating/CompanyRatingsHist");
            url.Append("?");
            if (model.id != null)
            {
                url.Append("id"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.id)); url.Append("&");
            }
            if (model.idType != null)
            {
                url.Append("idType"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.idType)); url.Append("&");
            }
            if (model.dateFrom != null)
            {
                url.Append("dateFrom"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom)); url.Append("&");
            }
            if (model.dateTo != null)
            {
                url.Append("dateTo"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateTo)); url.Append("&");
            }
            // As in the task-based version, sort is written whatever its value.
            url.Append("sort"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.sort)); url.Append("&");
            if (model.ratings != null)
            {
                url.Append("ratings"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.ratings)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // Blocking counterpart, cancellable only through ct.
            return GetSync<TableResult>(url.ToString(), ct);
        }

        /// <summary>
        /// Begins an asynchronous requests to /Rating/SecurityRatings
        /// </summary>
        public IAsyncResult BeginGetSecurityRatings(GetSecurityRatingsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Zero ticks means no time limit; any other span cancels the request once it elapses.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetSecurityRatingsAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetSecurityRatings(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult from BeginGetSecurityRatings. It blocks and rethrows
            // the inner exception.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/SecurityRatings
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetSecurityRatingsAsync(GetSecurityRatingsRequest model, CancellationToken ct)
        {
            // The pair order is isin, date, filter, then token.
            StringBuilder url = new StringBuilder("Rating/SecurityRatings");
            url.Append("?");
            // The security is selected only by isin; unlike CompanyRatings, there is no idType
            // pair. With isin X set and the rest null, the URL is
            // "Rating/SecurityRatings?isin=X&token=T".
            if (model.isin != null)
            {
                url.Append("isin"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.isin)); url.Append("&");
            }
            if (model.date != null)
            {
                url.Append("date"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.date)); url.Append("&");
            }
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/SecurityRatings
        /// </summary>
        public IDisposableResult<TableResult> GetSecurityRatings(GetSecurityRatingsRequest model, CancellationToken ct)
        {
            // Same URL as GetSecurityRatingsAsync; keep the two in step.
            StringBuilder url = new StringBuilder("Rating/SecurityRatings");
            url.Append("?");
            if (model.isin != null)
            {
                url.Append("isin"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.isin)); url.Append("&");
            }
            if (model.date != null)
            {
                url.Append("date"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.date)); url.Append("&");
            }
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // Blocking counterpart, cancellable only through ct.
            return GetSync<TableResult>(url.ToString(), ct);
        }

        /// <summary>
        /// Begins an asynchronous requests to /Rating/SecurityRatingsHist
        /// </summary>
        public IAsyncResult BeginGetSecurityRatingsHistory(GetSecurityRatingsHistoryRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Zero ticks means no time limit; any other span cancels the request once it elapses.
            // The path used is "Rating/SecurityRatingsHist".
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetSecurityRatingsHistoryAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetSecurityRatingsHistory(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult from BeginGetSecurityRatingsHistory. It blocks and
            // rethrows the inner exception.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/SecurityRatingsHist
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetSecurityRatingsHistoryAsync(GetSecurityRatingsHistoryRequest model, CancellationToken ct)
        {
            // The pair order is isin, dateFrom, dateTo, sort, flags, bondRatings, companyRatings,
            // then token.
            StringBuilder url = new StringBuilder("Rating/SecurityRatingsHist");
            url.Append("?");
            if (model.isin != null)
            {
                url.Append("isin"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.isin)); url.Append("&");
            }
            if (model.dateFrom != null)
            {
                url.Append("dateFrom"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom)); url.Append("&");
            }
            if (model.dateTo != null)
            {
                url.Append("dateTo"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateTo)); url.Append("&");
            }
            // As with CompanyRatingsHist, sort is always sent, whatever its value.
            url.Append("sort"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.sort)); url.Append("&");
            // flags, bondRatings and companyRatings are each optional and independent, so any
            // combination of them may appear. Each one that is set adds its own pair before the
            // token.
            if (model.flags != null)
            {
                url.Append("flags"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.flags)); url.Append("&");
            }
            if (model.bondRatings != null)
            {
                url.Append("bondRatings"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.bondRatings)); url.Append("&");
            }
            if (model.companyRatings != null)
            {
                url.Append("companyRatings"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.companyRatings)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/SecurityRatingsHist
        /// </summary>
        public IDisposableResult<TableResult> GetSecurityRatingsHistory(GetSecurityRatingsHistoryRequest model, CancellationToken ct)
        {
            // Same URL as GetSecurityRatingsHistoryAsync, including the unconditional sort; keep
            // them in step.
            StringBuilder url = new StringBuilder("Rating/SecurityRatingsHist");
            url.Append("?");
            if (model.isin != null)
            {
                url.Append("isin"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.isin)); url.Append("&");
            }
            if (model.dateFrom != null)
            {
                url.Append("dateFrom"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom)); url.Append("&");
            }
            if (model.dateTo != null)
            {
                url.Append("dateTo"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateTo)); url.Append("&");
            }
            // sort is written without a null check here as well.
            url.Append("sort"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.sort)); url.Append("&");
            if (model.flags != null)
            {
                url.Append("flags"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.flags)); url.Append("&");
            }
            if (model.bondRatings != null)
            {
                url.Append("bondRatings"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.bondRatings)); url.Append("&");
            }
            if (model.companyRatings != null)
            {
                url.Append("companyRatings"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.companyRatings)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // Blocking counterpart, cancellable only through ct.
            return GetSync<TableResult>(url.ToString(), ct);
        }

        /// <summary>
        /// Begins an asynchronous requests to /Rating/RatingsHistory
        /// </summary>
        public IAsyncResult BeginGetRatingsHistory(GetRatingsHistoryRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Zero ticks means no time limit; any other span cancels the request once it elapses.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetRatingsHistoryAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits until asynchronous request completed
        /// </summary>
        public IDisposableResult<TableResult> EndGetRatingsHistory(IAsyncResult asyncResult)
        {
            // Must receive the IAsyncResult from BeginGetRatingsHistory. It blocks and rethrows
            // the inner exception.
            try { return ((Task<IDisposableResult<TableResult>>)asyncResult).Result; }
            catch (AggregateException ex) { throw ex.InnerException; }
        }

        /// <summary>
        /// Performs requests to /Rating/RatingsHistory
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetRatingsHistoryAsync(GetRatingsHistoryRequest model, CancellationToken ct)
        {
            // This endpoint has no identifier pair. It is narrowed only by the date range, sort
            // and filter.
            StringBuilder url = new StringBuilder("Rating/RatingsHistory");
            url.Append("?");
            if (model.dateFrom != null)
            {
                url.Append("dateFrom"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom)); url.Append("&");
            }
            if (model.dateTo != null)
            {
                url.Append("dateTo"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateTo)); url.Append("&");
            }
            // Here sort is optional and a null sort is left out. With every field null, the URL is
            // "Rating/RatingsHistory?token=T".
            if (model.sort != null)
            {
                url.Append("sort"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.sort)); url.Append("&");
            }
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            return await GetAsync<TableResult>(url.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Performs requests to /Rating/RatingsHistory
        /// </summary>
        public IDisposableResult<TableResult> GetRatingsHistory(GetRatingsHistoryRequest model, CancellationToken ct)
        {
            // Same URL as GetRatingsHistoryAsync, with sort optional here too; keep the two in
            // step.
            StringBuilder url = new StringBuilder("Rating/RatingsHistory");
            url.Append("?");
            if (model.dateFrom != null)
            {
                url.Append("dateFrom"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateFrom)); url.Append("&");
            }
            if (model.dateTo != null)
            {
                url.Append("dateTo"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.dateTo)); url.Append("&");
            }
            if (model.sort != null)
            {
                url.Append("sort"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.sort)); url.Append("&");
            }
            if (model.filter != null)
            {
                url.Append("filter"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(model.filter)); url.Append("&");
            }
            url.Append("token"); url.Append("="); url.Append(QueryStringConverter.ConvertObjectToString(Token));

            // Blocking counterpart, cancellable only through ct.
            return GetSync<TableResult>(url.ToString(), ct);
        }
    }
}
