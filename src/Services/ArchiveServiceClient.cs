/*
 * Exposes the archive endpoints in three call styles on top of the inherited DataHubClient
 * transport: Task-based methods, blocking methods, and Begin/End pairs. Each Begin method turns
 * its timeout into a CancellationToken, starts the matching Async method and adapts the task with
 * ToApm. The End method casts the IAsyncResult back to that task and unwraps its result. The Async
 * and blocking builders assemble the same relative URL from the request model, adding optional
 * fields only when set and the inherited Token last, then pass it to GetAsync or GetSync.
 * MultiHistory instead sends the model as a body through PostAsync or PostSync. The class declares
 * no fields, so all shared state lives in the base class.
 */
using System;
using Elrolor.DataHub.Client;
using System.Threading;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.ArchiveService.Contracts;
using Elrolor.DataHub.Entities.Utils;
using System.Threading.Tasks;
using System.Text;

namespace Elrolor.DataHub.Services
{
    /// <summary>
    /// Declares no fields of its own. Every call reads Token and the transport methods from the
    /// base class, so whatever the base does with the connection settings applies to every request
    /// made here.
    /// </summary>
    public class ArchiveServiceClient : DataHubClient
    {
        /// <summary>
        /// Only forwards the settings to DataHubClient. Nothing else is set up, so an instance is
        /// ready to call once the base constructor returns.
        /// </summary>
        public ArchiveServiceClient(ClientConnectionSettings connectionSettings) : base(connectionSettings)
        {
            
        }


        /// <summary>
        /// Starts GetEndOfDayAsync in Begin/End form. The callback and state are handed to ToApm,
        /// and the returned IAsyncResult must later be passed to EndGetEndOfDay to get the table.
        /// </summary>
        public IAsyncResult BeginGetEndOfDay(GetEndOfDayRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A zero timeout means no limit, so CancellationToken.None is used. Any other value
            // starts a timer right here, so the limit covers the whole request from Begin onward.
            // For example, TimeSpan.FromSeconds(30) cancels the token 30 seconds after this line.
            // A negative value other than -1 ms makes the CancellationTokenSource constructor
            // throw ArgumentOutOfRangeException before any request starts.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : (new CancellationTokenSource(timeout)).Token;
            return GetEndOfDayAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Blocks on the task's Result until the request finishes, so calling it before the
        /// callback fires ties up the calling thread. The returned IDisposableResult goes to the
        /// caller as is, and nothing here disposes it.
        /// </summary>
        public IDisposableResult<TableResult> EndGetEndOfDay(IAsyncResult asyncResult)
        {
            try
            {
                // The cast succeeds only when asyncResult is a
                // Task<IDisposableResult<TableResult>>, so pass the object returned by
                // BeginGetEndOfDay. Any other IAsyncResult throws InvalidCastException, which this
                // catch does not handle.
                var result = ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
                return result;
            }
            catch (AggregateException ae)
            {

                // Result wraps a failed or cancelled task's exception in AggregateException.
                // Rethrowing the inner one lets callers catch the same exception they would see
                // when awaiting the Async method. For a cancelled task, for example, they get
                // TaskCanceledException rather than the wrapper.
                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Begin form of GetHistoryAsync. The timeout rule is the same as for BeginGetEndOfDay:
        /// zero means unlimited, and any other value starts counting at this call.
        /// </summary>
        public IAsyncResult BeginGetHistory(GetHistoryRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var ct = timeout.Ticks == 0 ? CancellationToken.None : (new CancellationTokenSource(timeout)).Token;
            return GetHistoryAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Pairs with BeginGetHistory. It waits on the task and unwraps an AggregateException to
        /// its inner exception, so a cancelled or failed request surfaces with its own exception
        /// type.
        /// </summary>
        public IDisposableResult<TableResult> EndGetHistory(IAsyncResult asyncResult)
        {
            try
            {
                var result = ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
                return result;
            }
            catch (AggregateException ae)
            {

                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Begin form of GetBondYieldsAsync. A timeout of TimeSpan.Zero runs the request with no
        /// cancellation at all.
        /// </summary>
        public IAsyncResult BeginGetBondYields(GetBondYieldsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var ct = timeout.Ticks == 0 ? CancellationToken.None : (new CancellationTokenSource(timeout)).Token;
            return GetBondYieldsAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// The asyncResult must come from BeginGetBondYields. The cast expects a task producing
        /// IDisposableResult&lt;TableResult&gt;, and a mismatched object throws
        /// InvalidCastException.
        /// </summary>
        public IDisposableResult<TableResult> EndGetBondYields(IAsyncResult asyncResult)
        {
            try
            {
                var result = ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
                return result;
            }
            catch (AggregateException ae)
            {

                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Begin form of GetCurrencyRateAsync. This is the one pair here whose result type is
        /// CurrencyRateResponse rather than TableResult.
        /// </summary>
        public IAsyncResult BeginGetCurrencyRate(GetCurrencyRateRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var ct = timeout.Ticks == 0 ? CancellationToken.None : (new CancellationTokenSource(timeout)).Token;
            return GetCurrencyRateAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Casts to Task&lt;IDisposableResult&lt;CurrencyRateResponse&gt;&gt;, so an IAsyncResult
        /// from any of the TableResult Begin methods fails the cast even though it has the same
        /// runtime shape.
        /// </summary>
        public IDisposableResult<CurrencyRateResponse> EndGetCurrencyRate(IAsyncResult asyncResult)
        {
            try
            {
                var result = ((Task<IDisposableResult<CurrencyRateResponse>>)asyncResult).Result;
                return result;
            }
            catch (AggregateException ae)
            {

                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Begin form of GetCompanyScoringDataAsync. The token comes from a new
        /// CancellationTokenSource whenever the timeout is nonzero.
        /// </summary>
        public IAsyncResult BeginGetCompanyScoringData(GetCompanyScoringDataRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var ct = timeout.Ticks == 0 ? CancellationToken.None : (new CancellationTokenSource(timeout)).Token;
            return GetCompanyScoringDataAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Waits for the scoring request started by BeginGetCompanyScoringData and rethrows the
        /// first inner exception of any AggregateException.
        /// </summary>
        public IDisposableResult<TableResult> EndGetCompanyScoringData(IAsyncResult asyncResult)
        {
            try
            {
                var result = ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
                return result;
            }
            catch (AggregateException ae)
            {

                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Begin form of GetMultiHistoryAsync. The model becomes a POST body rather than query
        /// parameters, but the timeout handling is unchanged.
        /// </summary>
        public IAsyncResult BeginGetMultiHistory(GetMultiHistoryRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var ct = timeout.Ticks == 0 ? CancellationToken.None : (new CancellationTokenSource(timeout)).Token;
            return GetMultiHistoryAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Completes BeginGetMultiHistory. Failures of the POST reach the caller unwrapped from
        /// AggregateException.
        /// </summary>
        public IDisposableResult<TableResult> EndGetMultiHistory(IAsyncResult asyncResult)
        {
            try
            {
                var result = ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
                return result;
            }
            catch (AggregateException ae)
            {

                throw ae.InnerException;
            }
        }

        /// <summary>
        /// Begin form of GetCashCurrencyRateAsync. The timeout clock starts when this method runs,
        /// not when the request is sent.
        /// </summary>
        public IAsyncResult BeginGetCashCurrencyRate(GetCashCurrencyRateRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            var ct = timeout.Ticks == 0 ? CancellationToken.None : (new CancellationTokenSource(timeout)).Token;
            return GetCashCurrencyRateAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Completes BeginGetCashCurrencyRate by blocking on the task's Result, then returns the
        /// IDisposableResult&lt;TableResult&gt; unchanged.
        /// </summary>
        public IDisposableResult<TableResult> EndGetCashCurrencyRate(IAsyncResult asyncResult)
        {
            try
            {
                var result = ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
                return result;
            }
            catch (AggregateException ae)
            {

                throw ae.InnerException;
            }
        }


        /// <summary>
        /// Builds the EndOfDay query and awaits the base GetAsync, which reads the reply as a
        /// TableResult. issId and official are written on every call. isin, date, dateType, fields
        /// and tradeSite are skipped when null. With only issId and official set, the path is
        /// Archive/EndOfDay?issId=&lt;issId&gt;&amp;official=&lt;official&gt;&amp;token=&lt;Token&gt;.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetEndOfDayAsync(GetEndOfDayRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/EndOfDay");
            sb.Append("?");
            sb.Append("issId");
            sb.Append("=");
            // Each value is formatted by QueryStringConverter.ConvertObjectToString, so the text
            // sent for a value is whatever that converter produces, the same as in the blocking
            // GetEndOfDay.
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.issId)}");
            // Every parameter ends with '&', so the next one can be appended without checking
            // whether it is the first. The token at the end is the only parameter without a
            // trailing separator, which leaves no dangling '&'.
            sb.Append("&");
            if (model.isin != null)
            {
                sb.Append("isin");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.isin)}");
                sb.Append("&");
            }
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            if (model.dateType != null)
            {
                sb.Append("dateType");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateType)}");
                sb.Append("&");
            }
            if (model.fields != null)
            {
                sb.Append("fields");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.fields)}");
                sb.Append("&");
            }
            sb.Append("official");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.official)}");
            sb.Append("&");
            if (model.tradeSite != null)
            {
                sb.Append("tradeSite");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.tradeSite)}");
                sb.Append("&");
            }
            // Token is always appended last. The blocking version uses the same key order, so both
            // produce identical URLs for the same model.
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            // ConfigureAwait(false) keeps this method's own continuation from needing the caller's
            // synchronization context while an End method blocks on the task.
            var result = await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Same pattern as EndOfDay with range and paging parameters. issId, rowNum and official
        /// are always sent. isin, dateFrom, dateTo, step, fields, sort and tradeSite are sent only
        /// when not null.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetHistoryAsync(GetHistoryRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/History");
            sb.Append("?");
            sb.Append("issId");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.issId)}");
            sb.Append("&");
            if (model.isin != null)
            {
                sb.Append("isin");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.isin)}");
                sb.Append("&");
            }
            // dateFrom and dateTo are checked separately, so a range open at one end sends only
            // the bound that is set. With dateTo null, for example, the query carries dateFrom but
            // no dateTo key.
            if (model.dateFrom != null)
            {
                sb.Append("dateFrom");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateFrom)}");
                sb.Append("&");
            }
            if (model.dateTo != null)
            {
                sb.Append("dateTo");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateTo)}");
                sb.Append("&");
            }
            if (model.step != null)
            {
                sb.Append("step");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.step)}");
                sb.Append("&");
            }
            // rowNum has no null guard, so this key appears in every History query whatever value
            // the model holds.
            sb.Append("rowNum");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.rowNum)}");
            sb.Append("&");
            if (model.fields != null)
            {
                sb.Append("fields");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.fields)}");
                sb.Append("&");
            }
            sb.Append("official");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.official)}");
            sb.Append("&");
            if (model.sort != null)
            {
                sb.Append("sort");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.sort)}");
                sb.Append("&");
            }
            if (model.tradeSite != null)
            {
                sb.Append("tradeSite");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.tradeSite)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            // The model is only read. The request goes out as a GET with all criteria in the query
            // string.
            var result = await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// issId and mode are always sent, while isin, date and fields are sent only when not null.
        /// With those three null, the path is
        /// Archive/BondYields?issId=&lt;issId&gt;&amp;mode=&lt;mode&gt;&amp;token=&lt;Token&gt;.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetBondYieldsAsync(GetBondYieldsRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/BondYields");
            sb.Append("?");
            sb.Append("issId");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.issId)}");
            sb.Append("&");
            if (model.isin != null)
            {
                sb.Append("isin");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.isin)}");
                sb.Append("&");
            }
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            // mode sits between date and fields and is written unconditionally, like issId.
            sb.Append("mode");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.mode)}");
            sb.Append("&");
            if (model.fields != null)
            {
                sb.Append("fields");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.fields)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            var result = await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Every model field is optional here, and the reply is read as CurrencyRateResponse. With
        /// from, to and date all null, the path is just Archive/CurrencyRate?token=&lt;Token&gt;,
        /// with the '?' followed directly by the token.
        /// </summary>
        public async Task<IDisposableResult<CurrencyRateResponse>> GetCurrencyRateAsync(GetCurrencyRateRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/CurrencyRate");
            sb.Append("?");
            if (model.from != null)
            {
                sb.Append("from");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.from)}");
                sb.Append("&");
            }
            if (model.to != null)
            {
                sb.Append("to");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.to)}");
                sb.Append("&");
            }
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            // The generic argument must stay CurrencyRateResponse to match this method's return
            // type and EndGetCurrencyRate's cast.
            var result = await GetAsync<CurrencyRateResponse>(sb.ToString(), ct).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Sends id, dateFrom, dateTo and sortDirection only when set, so a model with everything
        /// null requests Archive/CompanyScoringData?token=&lt;Token&gt;.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetCompanyScoringDataAsync(GetCompanyScoringDataRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/CompanyScoringData");
            sb.Append("?");
            if (model.id != null)
            {
                sb.Append("id");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.id)}");
                sb.Append("&");
            }
            if (model.dateFrom != null)
            {
                sb.Append("dateFrom");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateFrom)}");
                sb.Append("&");
            }
            if (model.dateTo != null)
            {
                sb.Append("dateTo");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateTo)}");
                sb.Append("&");
            }
            // sortDirection is a Nullable value and is tested with HasValue, while the other
            // fields are compared with null. Either way, an unset value leaves its key out of the
            // URL.
            if (model.sortDirection.HasValue)
            {
                sb.Append("sortDirection");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.sortDirection)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            var result = await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Both date and filter are optional. The URL carries exactly the converted text of each
        /// value that is set, followed by the token.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetCashCurrencyRateAsync(GetCashCurrencyRateRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/CashCurrencyRate");
            sb.Append("?");
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            if (model.filter != null)
            {
                sb.Append("filter");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.filter)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            var result = await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// The only archive call sent as a POST. The whole model goes to PostAsync as the request
        /// body and only the token travels in the query string, so no per-field null checks are
        /// made here.
        /// </summary>
        public async Task<IDisposableResult<TableResult>> GetMultiHistoryAsync(GetMultiHistoryRequest model, CancellationToken ct)
        {
            var command = $@"Archive/MultiHistory";
            // '?token=' is concatenated directly because the path carries no other query
            // parameters.
            command = command + "?token=" + $@"{QueryStringConverter.ConvertObjectToString(Token)}";
            var result = await PostAsync<TableResult, GetMultiHistoryRequest>(command, model, ct).ConfigureAwait(false);
            return result;
        }
        
        /// <summary>
        /// Blocking twin of GetEndOfDayAsync. It builds the identical URL and calls the base
        /// GetSync on the calling thread. Any change to parameters has to be made in both methods,
        /// or the two call styles send different queries for the same model.
        /// </summary>
        public IDisposableResult<TableResult> GetEndOfDay(GetEndOfDayRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/EndOfDay");
            sb.Append("?");
            sb.Append("issId");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.issId)}");
            sb.Append("&");
            if (model.isin != null)
            {
                sb.Append("isin");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.isin)}");
                sb.Append("&");
            }
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            if (model.dateType != null)
            {
                sb.Append("dateType");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateType)}");
                sb.Append("&");
            }
            if (model.fields != null)
            {
                sb.Append("fields");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.fields)}");
                sb.Append("&");
            }
            sb.Append("official");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.official)}");
            sb.Append("&");
            if (model.tradeSite != null)
            {
                sb.Append("tradeSite");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.tradeSite)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            // ct is passed on unchanged. Unlike the Begin methods, no timeout token is created
            // here, so any time limit must come from the caller's token.
            var result = GetSync<TableResult>(sb.ToString(), ct);
            return result;
        }

        /// <summary>
        /// Blocking twin of GetHistoryAsync, with the same always-present issId, rowNum and
        /// official keys and the same order of optional ones.
        /// </summary>
        public IDisposableResult<TableResult> GetHistory(GetHistoryRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/History");
            sb.Append("?");
            sb.Append("issId");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.issId)}");
            sb.Append("&");
            if (model.isin != null)
            {
                sb.Append("isin");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.isin)}");
                sb.Append("&");
            }
            if (model.dateFrom != null)
            {
                sb.Append("dateFrom");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateFrom)}");
                sb.Append("&");
            }
            if (model.dateTo != null)
            {
                sb.Append("dateTo");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateTo)}");
                sb.Append("&");
            }
            if (model.step != null)
            {
                sb.Append("step");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.step)}");
                sb.Append("&");
            }
            sb.Append("rowNum");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.rowNum)}");
            sb.Append("&");
            if (model.fields != null)
            {
                sb.Append("fields");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.fields)}");
                sb.Append("&");
            }
            sb.Append("official");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.official)}");
            sb.Append("&");
            if (model.sort != null)
            {
                sb.Append("sort");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.sort)}");
                sb.Append("&");
            }
            if (model.tradeSite != null)
            {
                sb.Append("tradeSite");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.tradeSite)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            // Runs on the caller's thread and returns the table result from GetSync directly, with
            // no AggregateException unwrapping needed.
            var result = GetSync<TableResult>(sb.ToString(), ct);
            return result;
        }

        /// <summary>
        /// Blocking twin of GetBondYieldsAsync. issId and mode are always present, and isin, date
        /// and fields are added only when not null.
        /// </summary>
        public IDisposableResult<TableResult> GetBondYields(GetBondYieldsRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/BondYields");
            sb.Append("?");
            sb.Append("issId");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.issId)}");
            sb.Append("&");
            if (model.isin != null)
            {
                sb.Append("isin");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.isin)}");
                sb.Append("&");
            }
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            sb.Append("mode");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.mode)}");
            sb.Append("&");
            if (model.fields != null)
            {
                sb.Append("fields");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.fields)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            var result = GetSync<TableResult>(sb.ToString(), ct);
            return result;
        }

        /// <summary>
        /// Blocking twin of GetCurrencyRateAsync. from, to and date are all optional, and the reply
        /// is read as CurrencyRateResponse.
        /// </summary>
        public IDisposableResult<CurrencyRateResponse> GetCurrencyRate(GetCurrencyRateRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/CurrencyRate");
            sb.Append("?");
            if (model.from != null)
            {
                sb.Append("from");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.from)}");
                sb.Append("&");
            }
            if (model.to != null)
            {
                sb.Append("to");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.to)}");
                sb.Append("&");
            }
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            var result = GetSync<CurrencyRateResponse>(sb.ToString(), ct);
            return result;
        }

        /// <summary>
        /// Blocking twin of GetCompanyScoringDataAsync, including the HasValue test on
        /// sortDirection.
        /// </summary>
        public IDisposableResult<TableResult> GetCompanyScoringData(GetCompanyScoringDataRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/CompanyScoringData");
            sb.Append("?");
            if (model.id != null)
            {
                sb.Append("id");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.id)}");
                sb.Append("&");
            }
            if (model.dateFrom != null)
            {
                sb.Append("dateFrom");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateFrom)}");
                sb.Append("&");
            }
            if (model.dateTo != null)
            {
                sb.Append("dateTo");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.dateTo)}");
                sb.Append("&");
            }
            if (model.sortDirection.HasValue)
            {
                sb.Append("sortDirection");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.sortDirection)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            var result = GetSync<TableResult>(sb.ToString(), ct);
            return result;
        }

        /// <summary>
        /// Blocking twin of GetCashCurrencyRateAsync. It sends date and filter only when set, then
        /// the token.
        /// </summary>
        public IDisposableResult<TableResult> GetCashCurrencyRate(GetCashCurrencyRateRequest model, CancellationToken ct)
        {
            var sb = new StringBuilder(@"Archive/CashCurrencyRate");
            sb.Append("?");
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.date)}");
                sb.Append("&");
            }
            if (model.filter != null)
            {
                sb.Append("filter");
                sb.Append("=");
                sb.Append($@"{QueryStringConverter.ConvertObjectToString(model.filter)}");
                sb.Append("&");
            }
            sb.Append("token");
            sb.Append("=");
            sb.Append($@"{QueryStringConverter.ConvertObjectToString(Token)}");
            var result = GetSync<TableResult>(sb.ToString(), ct);
            return result;
        }

        /// <summary>
        /// Blocking twin of GetMultiHistoryAsync. It posts the model through PostSync with the
        /// token as the only query parameter.
        /// </summary>
        public IDisposableResult<TableResult> GetMultiHistory(GetMultiHistoryRequest model, CancellationToken ct)
        {
            var command = $@"Archive/MultiHistory";
            command = command + "?token=" + $@"{QueryStringConverter.ConvertObjectToString(Token)}";
            var result = PostSync<TableResult, GetMultiHistoryRequest>(command, model, ct);
            return result;
        }
        
    }

}
