/*
 * Serves a set of Risk/ endpoints in three calling styles: Begin/End pairs, Task-returning methods
 * and blocking methods. Each Task method and its blocking twin build the same relative path and
 * query string from a request model. They append optional values only when they are non-null,
 * always finish with the inherited Token, and then call a base-class GetAsync/GetSync or
 * PostAsync/PostSync helper. Each Begin method turns a timeout into a cancellation token, starts
 * the Task method and adapts it with ToApm. The matching End method casts the handle back to that
 * Task and blocks on Result.
 */
using System;
using System.Text;
using System.Linq;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities.Utils;
using System.Threading;
using System.Net.Http;
using System.Threading.Tasks;
using Elrolor.DataHub.Entities.RiskService.Contracts;




namespace Elrolor.DataHub.Services
{
    /// <summary>
    /// Declares no fields of its own. Every request reads Token and the HTTP helpers from
    /// DataHubClient, which receives the connection settings in the constructor below. Each Task
    /// method's query code is repeated verbatim in its blocking twin. A new key, a renamed key or a
    /// reordering has to be made in both copies, or the two styles will send different requests to
    /// the same endpoint.
    /// </summary>
    public class RiskServiceClient : DataHubClient
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RiskServiceClient(ClientConnectionSettings connectionSettings) : base(connectionSettings)
        { }

        #region Async


        /// <summary>
        /// The caller gets an IAsyncResult at once, and callback is meant to fire when the request
        /// finishes. The matching End method must then be called with that same handle to collect
        /// the result or the failure. callback and state are passed straight to ToApm and are not
        /// used anywhere else in this method.
        /// </summary>
        public IAsyncResult BeginGetAmortisations(GetAmortisationsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A zero timeout means no limit, so CancellationToken.None is used. Any other value
            // builds a CancellationTokenSource that cancels itself after that delay. For example,
            // TimeSpan.FromSeconds(30) cancels thirty seconds after this statement runs, so the
            // count includes building the query. A negative value other than
            // Timeout.InfiniteTimeSpan makes the CancellationTokenSource constructor throw
            // ArgumentOutOfRangeException. That happens before any request is started.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            // A null model does not throw here. GetAmortisationsAsync is an async method, so the
            // NullReferenceException from reading model.isin is stored in the returned Task and
            // comes out of EndGetAmortisations instead.
            return GetAmortisationsAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Takes the handle that BeginGetAmortisations returned. If the request is still running,
        /// Result makes the calling thread wait for it; if it has finished, Result returns at once.
        /// </summary>
        public IDisposableResult<AmortisationsResponse> EndGetAmortisations(IAsyncResult asyncResult)
        {
            try
            {
                // The cast needs the handle to be the
                // Task<IDisposableResult<AmortisationsResponse>> object itself. A handle from
                // another Begin method, or any other IAsyncResult, throws InvalidCastException,
                // and the catch below does not handle it.
                return ((Task<IDisposableResult<AmortisationsResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Result wraps every failure in an AggregateException, and rethrowing
                // InnerException hands the caller the underlying exception instead. A request
                // cancelled through the timeout token comes out as TaskCanceledException. A
                // failure inside GetAsync comes out as whatever GetAsync threw.
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetRepoDiscount139(GetRepoDiscount139Request model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // The timeout rule is the same as in BeginGetAmortisations. The countdown starts here,
            // so it covers all of GetRepoDiscount139Async, query building included.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetRepoDiscount139Async(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Pass only the handle from BeginGetRepoDiscount139. A handle from another Begin method
        /// fails the cast, and that InvalidCastException escapes, because only AggregateException
        /// is caught.
        /// </summary>
        public IDisposableResult<RepoDiscount139Response> EndGetRepoDiscount139(IAsyncResult asyncResult)
        {
            try
            {
                return ((Task<IDisposableResult<RepoDiscount139Response>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Because of the unwrap, the caller sees the same exception type that awaiting
                // GetRepoDiscount139Async directly would raise, not AggregateException.
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetRiskGroup(GetRiskGroupRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A one-tick timeout is already non-zero and gives an almost immediate cancellation.
            // Only exactly zero ticks turns the limit off.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            // GetRiskGroupAsync runs synchronously up to its first incomplete await before ToApm
            // receives the Task. The whole query string is therefore built on the thread that
            // calls BeginGetRiskGroup.
            return GetRiskGroupAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<RiskGroupResponse> EndGetRiskGroup(IAsyncResult asyncResult)
        {
            try
            {
                // If the Task has already completed, Result returns at once. Otherwise the thread
                // calling EndGetRiskGroup waits until GetRiskGroupAsync finishes.
                return ((Task<IDisposableResult<RiskGroupResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetRiskGroupParam(GetRiskGroupParamRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Timeout.InfiniteTimeSpan is minus one millisecond, so its tick count is non-zero and
            // it takes the second branch. A source built from it never cancels by itself, so it
            // behaves like the zero case.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetRiskGroupParamAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<RiskGroupParamResponse> EndGetRiskGroupParam(IAsyncResult asyncResult)
        {
            try
            {
                // The cast target must match the return type of GetRiskGroupParamAsync exactly.
                // The Task that BeginGetRiskGroup produces has a different result type and will
                // not convert.
                return ((Task<IDisposableResult<RiskGroupParamResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // The rethrow keeps the exception type intact: a cancellation stays a
                // TaskCanceledException and a helper failure stays what the helper threw.
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetRiskGroupRule(GetRiskGroupRuleRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // The only way to stop GetRiskGroupRuleAsync early is this token. EndGetRiskGroupRule
            // has no time limit of its own.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetRiskGroupRuleAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<RiskGroupRuleResponse> EndGetRiskGroupRule(IAsyncResult asyncResult)
        {
            try
            {
                // With a zero timeout given to BeginGetRiskGroupRule, this wait has no upper bound
                // set by this class.
                return ((Task<IDisposableResult<RiskGroupRuleResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetRule139(GetRule139Request model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A span such as TimeSpan.FromSeconds(-5) throws here, so BeginGetRule139 fails
            // directly. ToApm is never reached and no callback can be set up.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetRule139Async(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<Rule139Response> EndGetRule139(IAsyncResult asyncResult)
        {
            try
            {
                // The handle must be the Task that GetRule139Async produced through
                // BeginGetRule139; any other handle fails the cast.
                return ((Task<IDisposableResult<Rule139Response>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // A Rule139 request that failed or was cancelled surfaces here as its underlying
                // exception, raised on the thread that calls End.
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetRule421(GetRule421Request model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // With a positive timeout the token fires once the span has passed, whether or not
            // GetRule421Async has sent anything by then.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            // The query built by GetRule421Async includes bBCountry only when it is set. The Begin
            // form adds no parameters of its own.
            return GetRule421Async(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<Rule421Response> EndGetRule421(IAsyncResult asyncResult)
        {
            try
            {
                // If the handle from BeginGetRule421 is passed here twice, Result returns the same
                // IDisposableResult object both times. The Task stores a single result and does
                // not run again.
                return ((Task<IDisposableResult<Rule421Response>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetFairValue(GetFairValueRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // The zero-tick check is the only timeout special case. Every other non-negative span,
            // however large, creates a CancellationTokenSource for GetFairValueAsync.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetFairValueAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<FairValueResponse> EndGetFairValue(IAsyncResult asyncResult)
        {
            try
            {
                // Blocks until GetFairValueAsync has returned its result or failed.
                return ((Task<IDisposableResult<FairValueResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Only AggregateException is unwrapped. Exceptions thrown outside Result, such as
                // a failed cast, pass through unchanged.
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetNominalCurrency(GetNominalCurrencyRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Builds the token for GetNominalCurrencyAsync under the same zero-means-unlimited
            // rule as the other Begin methods.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetNominalCurrencyAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<NominalCurrencyResponse> EndGetNominalCurrency(IAsyncResult asyncResult)
        {
            try
            {
                // The cast ties this End method to BeginGetNominalCurrency; handles from the other
                // Begin methods have different Task result types.
                return ((Task<IDisposableResult<NominalCurrencyResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetOptionParams(GetOptionParamsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // GetOptionParamsAsync sends only symbol and token, so the timeout is the main extra
            // input this Begin method adds.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetOptionParamsAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<OptionParamsResponse> EndGetOptionParams(IAsyncResult asyncResult)
        {
            try
            {
                // Result waits for GetOptionParamsAsync. A null symbol is not an error in this
                // class, so a server-side rejection of it shows up only here.
                return ((Task<IDisposableResult<OptionParamsResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetPfiParams(GetPfiParamsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Starts GetPfiParamsAsync with a token that either never cancels (zero ticks) or
            // cancels after the given span.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetPfiParamsAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<PfiParamsResponse> EndGetPfiParams(IAsyncResult asyncResult)
        {
            try
            {
                // Expects the Task created by BeginGetPfiParams; its result type is
                // IDisposableResult<PfiParamsResponse>.
                return ((Task<IDisposableResult<PfiParamsResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetEquityRiskRate(GetEquityRiskRateRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // The token from this branch is handed unchanged to GetEquityRiskRateAsync, which
            // passes it on to GetAsync.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetEquityRiskRateAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<EquityRiskRateResponse> EndGetEquityRiskRate(IAsyncResult asyncResult)
        {
            try
            {
                // Returns the result of the EquityRiskRate request, or unwraps and rethrows its
                // failure in the catch below.
                return ((Task<IDisposableResult<EquityRiskRateResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetRiskDate(GetRiskDateRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Same timeout rule. A zero span lets GetRiskDateAsync run without a client-side
            // limit.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetRiskDateAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<RiskDateResponse> EndGetRiskDate(IAsyncResult asyncResult)
        {
            try
            {
                // The handle must come from BeginGetRiskDate; RiskDateResponse is the only result
                // type accepted here.
                return ((Task<IDisposableResult<RiskDateResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginInstrumentHasRisk(InstrumentHasRiskRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Starts InstrumentHasRiskAsync. A null model still returns a handle, and the
            // NullReferenceException appears only when EndInstrumentHasRisk is called.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return InstrumentHasRiskAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<HasRiskResponse> EndInstrumentHasRisk(IAsyncResult asyncResult)
        {
            try
            {
                // Blocks on InstrumentHasRiskAsync and returns the HasRiskResponse wrapper it
                // produced.
                return ((Task<IDisposableResult<HasRiskResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetCouponYield(GetCouponYieldRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Builds the token for GetCouponYieldAsync; the timeout clock starts before the query
            // string is even assembled.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetCouponYieldAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<CouponYieldResponse> EndGetCouponYield(IAsyncResult asyncResult)
        {
            try
            {
                // The cast requires the Task<IDisposableResult<CouponYieldResponse>> that
                // BeginGetCouponYield produced.
                return ((Task<IDisposableResult<CouponYieldResponse>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetOptionValues(GetOptionValuesRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // GetOptionValuesAsync returns a TableResult. Its End method shares that result type
            // with the MarketRiskData and LiquidityParams End methods.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetOptionValuesAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<TableResult> EndGetOptionValues(IAsyncResult asyncResult)
        {
            try
            {
                // Because those three End methods cast to the same
                // Task<IDisposableResult<TableResult>> type, handing one of them another's handle
                // passes the cast. It returns that other request's table without any error.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetMarketRiskData(GetMarketRiskDataRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Starts GetMarketRiskDataAsync, the one Task method that posts its model. The token
            // limits that POST the same way it limits the GET calls.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetMarketRiskDataAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<TableResult> EndGetMarketRiskData(IAsyncResult asyncResult)
        {
            try
            {
                // Waits for the MarketRiskData POST; a handle from BeginGetOptionValues or
                // BeginGetLiquidityParams would also pass this cast.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                throw ex.InnerException;
            }
        }


        public IAsyncResult BeginGetLiquidityParams(GetLiquidityParamsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Builds the cancellation token for GetLiquidityParamsAsync under the same
            // zero-means-unlimited rule.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;

            return GetLiquidityParamsAsync(model, ct).ToApm(callback, state);
        }

        public IDisposableResult<TableResult> EndGetLiquidityParams(IAsyncResult asyncResult)
        {
            try
            {
                // Waits for the LiquidityParams request and returns its TableResult; only the
                // handle from BeginGetLiquidityParams gives the intended table.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Unwraps the single exception inside AggregateException, so callers catch the
                // same types as with the Task form.
                throw ex.InnerException;
            }
        }


        #endregion

        #region Task



        /// <summary>
        /// Возвращает информацию по амортизациям облигации
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<AmortisationsResponse>> GetAmortisationsAsync(GetAmortisationsRequest model, CancellationToken ct)
        {
            // The '?' is always appended because token is always added at the end, so the string
            // always has a query part even when every optional value is null.
            StringBuilder queryString = new StringBuilder("Risk/Amortisations");
            queryString.Append("?");
            // Optional keys are written only when the model value is non-null, each followed by
            // '&' so the next key can be appended directly. Key names are string literals, so
            // renaming a model property does not change what is sent.
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            // currentOnly and offerEnable have no null check and are sent on every call. Example:
            // with isin and date set and groupByPeriods and edition null, the result is
            // Risk/Amortisations?isin=I&currentOnly=C&offerEnable=O&date=D&token=T, each letter
            // being the converter's text for that value.
            queryString.Append("currentOnly");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.currentOnly));
            queryString.Append("&");
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.groupByPeriods != null)
            {
                queryString.Append("groupByPeriods");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.groupByPeriods));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            // Token is read from the base class at this moment and always closes the string
            // without a trailing '&', which is why every earlier key ends with one.
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // ConfigureAwait(false) lets this method's continuation run without the caller's
            // synchronization context. That context may be blocked in EndGetAmortisations waiting
            // on Result, and resuming on a blocked single-threaded context would deadlock.
            return await GetAsync<AmortisationsResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Расчет дисконтов по внебиржевому РЕПО
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<RepoDiscount139Response>> GetRepoDiscount139Async(GetRepoDiscount139Request model, CancellationToken ct)
        {
            // Every model key here is optional. With isin, date and useFrozenDates all null the
            // string is just Risk/RepoDiscount139?token=T.
            StringBuilder queryString = new StringBuilder("Risk/RepoDiscount139");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // The converted Token is the final segment, and the finished path goes to GetAsync
            // with the caller's ct unchanged.
            return await GetAsync<RepoDiscount139Response>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает рисковую группу инструмента по параметрам
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<RiskGroupResponse>> GetRiskGroupAsync(GetRiskGroupRequest model, CancellationToken ct)
        {
            // funding and offerEnable are always sent; isin, date, useFrozenDates and edition only
            // when non-null. Example: with isin set and the rest null the result is
            // Risk/RiskGroup?isin=I&funding=F&offerEnable=O&token=T.
            StringBuilder queryString = new StringBuilder("Risk/RiskGroup");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            // No null check: whatever funding holds is converted and sent, so a default value
            // still goes out as an explicit setting.
            queryString.Append("funding");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.funding));
            queryString.Append("&");
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Returns GetAsync's wrapper directly; this class keeps no reference to it.
            return await GetAsync<RiskGroupResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Получение параметра риск группы инструмента
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<RiskGroupParamResponse>> GetRiskGroupParamAsync(GetRiskGroupParamRequest model, CancellationToken ct)
        {
            // paramName is optional like isin and date, and offerEnable is the only model value
            // sent unconditionally. Example: with isin and paramName set and the others null the
            // result is Risk/RiskGroupParam?isin=I&paramName=P&offerEnable=O&token=T.
            StringBuilder queryString = new StringBuilder("Risk/RiskGroupParam");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.paramName != null)
            {
                queryString.Append("paramName");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.paramName));
                queryString.Append("&");
            }
            // offerEnable goes out on every call, after the optional paramName and before
            // useFrozenDates.
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<RiskGroupParamResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает рисковую группу инструмента по правилам
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<RiskGroupRuleResponse>> GetRiskGroupRuleAsync(GetRiskGroupRuleRequest model, CancellationToken ct)
        {
            // Uses the same key sequence as GetRiskGroupAsync with a different path. A change made
            // to one method's keys does not carry over to the other.
            StringBuilder queryString = new StringBuilder("Risk/RiskGroupRule");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            // funding and offerEnable are unconditional here too, so even an all-null model sends
            // both of them along with token.
            queryString.Append("funding");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.funding));
            queryString.Append("&");
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<RiskGroupRuleResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Получение значений по правилу 139
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<Rule139Response>> GetRule139Async(GetRule139Request model, CancellationToken ct)
        {
            // Sends funding but neither offerEnable nor edition. Example: with every optional
            // value null the result is Risk/Rule139?funding=F&token=T.
            StringBuilder queryString = new StringBuilder("Risk/Rule139");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            // funding is the one model value sent without a null check.
            queryString.Append("funding");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.funding));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<Rule139Response>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Получение значений по правилу 421
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<Rule421Response>> GetRule421Async(GetRule421Request model, CancellationToken ct)
        {
            // All four model keys are optional, including bBCountry, which is sent with exactly
            // that casing. With only date set the result is Risk/Rule421?date=D&token=T.
            StringBuilder queryString = new StringBuilder("Risk/Rule421");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            // bBCountry is the last optional key before token.
            if (model.bBCountry != null)
            {
                queryString.Append("bBCountry");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.bBCountry));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<Rule421Response>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Получение значений ФС по группам давалец/квот
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<FairValueResponse>> GetFairValueAsync(GetFairValueRequest model, CancellationToken ct)
        {
            // Keyed by symbol rather than isin. isCloseRegister, isPercent and ignoreAccruedInt
            // are sent on every call; with symbol, date and priceType null the result is
            // Risk/FairValue?isCloseRegister=C&isPercent=P&ignoreAccruedInt=A&token=T.
            StringBuilder queryString = new StringBuilder("Risk/FairValue");
            queryString.Append("?");
            if (model.symbol != null)
            {
                queryString.Append("symbol");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.symbol));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.priceType != null)
            {
                queryString.Append("priceType");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.priceType));
                queryString.Append("&");
            }
            // These three flags have no null check, so all three always appear in the query in
            // this order.
            queryString.Append("isCloseRegister");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.isCloseRegister));
            queryString.Append("&");
            queryString.Append("isPercent");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.isPercent));
            queryString.Append("&");
            queryString.Append("ignoreAccruedInt");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.ignoreAccruedInt));
            queryString.Append("&");
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<FairValueResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Получение номинала облигации в валюте
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<NominalCurrencyResponse>> GetNominalCurrencyAsync(GetNominalCurrencyRequest model, CancellationToken ct)
        {
            // Has three optional keys. Example: with isin and edition set and date null the result
            // is Risk/NominalCurrency?isin=I&edition=E&token=T.
            StringBuilder queryString = new StringBuilder("Risk/NominalCurrency");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<NominalCurrencyResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает параметры опциона
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<OptionParamsResponse>> GetOptionParamsAsync(GetOptionParamsRequest model, CancellationToken ct)
        {
            // Reads only symbol. A null symbol does not fail locally: the request still goes out
            // as Risk/OptionParams?token=T.
            StringBuilder queryString = new StringBuilder("Risk/OptionParams");
            queryString.Append("?");
            if (model.symbol != null)
            {
                queryString.Append("symbol");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.symbol));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<OptionParamsResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает специфические параметры облигаций с определенным типом купонов
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<PfiParamsResponse>> GetPfiParamsAsync(GetPfiParamsRequest model, CancellationToken ct)
        {
            // moexPriceType is optional like isin and date. With only isin set the result is
            // Risk/PfiParams?isin=I&token=T.
            StringBuilder queryString = new StringBuilder("Risk/PfiParams");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.moexPriceType != null)
            {
                queryString.Append("moexPriceType");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.moexPriceType));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<PfiParamsResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает процентную ставку для инструмента с рисковой группой долевых инструментов 
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<EquityRiskRateResponse>> GetEquityRiskRateAsync(GetEquityRiskRateRequest model, CancellationToken ct)
        {
            // isin is the only model member read here. When it is null the request is sent as
            // Risk/EquityRiskRate?token=T.
            StringBuilder queryString = new StringBuilder("Risk/EquityRiskRate");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<EquityRiskRateResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает дату риска по инструменту
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<RiskDateResponse>> GetRiskDateAsync(GetRiskDateRequest model, CancellationToken ct)
        {
            // offerEnable is the one unconditional model value, and endDate is appended after
            // edition. Example: with isin, date and endDate set and edition null the result is
            // Risk/RiskDate?isin=I&date=D&offerEnable=O&endDate=E&token=T.
            StringBuilder queryString = new StringBuilder("Risk/RiskDate");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            // endDate is optional; it is appended only when non-null, immediately before token.
            if (model.endDate != null)
            {
                queryString.Append("endDate");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.endDate));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<RiskDateResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Проверяет имеет ли инструмент риск по типу
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<HasRiskResponse>> InstrumentHasRiskAsync(InstrumentHasRiskRequest model, CancellationToken ct)
        {
            // All four model keys are optional. With riskType set and the rest null the result is
            // Risk/InstrumentHasRisk?riskType=R&token=T.
            StringBuilder queryString = new StringBuilder("Risk/InstrumentHasRisk");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.riskType != null)
            {
                queryString.Append("riskType");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.riskType));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<HasRiskResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает YTM облигации
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<CouponYieldResponse>> GetCouponYieldAsync(GetCouponYieldRequest model, CancellationToken ct)
        {
            // Sends the instrument as id rather than isin, as the OptionValues and LiquidityParams
            // calls also do. Example: with id and date set and edition null the result is
            // Risk/CouponYield?id=X&date=D&token=T.
            StringBuilder queryString = new StringBuilder("Risk/CouponYield");
            queryString.Append("?");
            if (model.id != null)
            {
                queryString.Append("id");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.id));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<CouponYieldResponse>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает значения покрытия опционного риска
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<TableResult>> GetOptionValuesAsync(GetOptionValuesRequest model, CancellationToken ct)
        {
            // Returns a generic TableResult rather than a dedicated response type. With id set and
            // date and fields null the result is Risk/OptionValues?id=X&token=T.
            StringBuilder queryString = new StringBuilder("Risk/OptionValues");
            queryString.Append("?");
            if (model.id != null)
            {
                queryString.Append("id");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.id));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            // fields is passed whole to ConvertObjectToString, so how several requested fields are
            // rendered is decided by that converter, not by this method.
            if (model.fields != null)
            {
                queryString.Append("fields");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.fields));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<TableResult>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Возвращает рисковые параметры инструментов
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<TableResult>> GetLiquidityParamsAsync(GetLiquidityParamsRequest model, CancellationToken ct)
        {
            // operation is always sent. With id set and date null the result is
            // Risk/LiquidityParams?id=X&operation=O&token=T.
            StringBuilder queryString = new StringBuilder("Risk/LiquidityParams");
            queryString.Append("?");
            if (model.id != null)
            {
                queryString.Append("id");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.id));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            // No null check on operation, so its converted value is in every LiquidityParams
            // query.
            queryString.Append("operation");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.operation));
            queryString.Append("&");
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            return await GetAsync<TableResult>(queryString.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Старый сервис, возвращает значения Speed для инструментов, доступных по подписке
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public async Task<IDisposableResult<TableResult>> GetMarketRiskDataAsync(GetMarketRiskDataRequest model, CancellationToken ct)
        {
            // This is the only endpoint here that posts. The query carries just the token, and the
            // model goes whole to PostAsync, so this method neither null-checks nor converts any
            // of its values. A null model is not dereferenced here and is passed on as it is.
            StringBuilder queryString = new StringBuilder("Risk/MarketRiskData");
            queryString.Append("?");
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // PostAsync receives both the query string and the model. The response is read as a
            // TableResult like the other table endpoints.
            return await PostAsync<TableResult, GetMarketRiskDataRequest>(queryString.ToString(), model, ct).ConfigureAwait(false);
        }


        #endregion

        #region Sync




        /// <summary>
        /// Возвращает информацию по амортизациям облигации
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<AmortisationsResponse> GetAmortisations(GetAmortisationsRequest model, CancellationToken ct)
        {
            // Builds exactly the string GetAmortisationsAsync builds, in the same key order. Keep
            // the two in step, or blocking and Task callers will get different results.
            StringBuilder queryString = new StringBuilder("Risk/Amortisations");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            queryString.Append("currentOnly");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.currentOnly));
            queryString.Append("&");
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.groupByPeriods != null)
            {
                queryString.Append("groupByPeriods");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.groupByPeriods));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // GetSync returns the result itself rather than a Task, so this call holds the calling
            // thread until the request ends. ct is the only way to end it early; unlike the Begin
            // methods, there is no timeout conversion.
            return GetSync<AmortisationsResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Расчет дисконтов по внебиржевому РЕПО
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<RepoDiscount139Response> GetRepoDiscount139(GetRepoDiscount139Request model, CancellationToken ct)
        {
            // Same all-optional keys as GetRepoDiscount139Async. An all-null model gives
            // Risk/RepoDiscount139?token=T.
            StringBuilder queryString = new StringBuilder("Risk/RepoDiscount139");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // The caller's ct goes to GetSync unchanged; CancellationToken.None leaves the call
            // without a client-side limit.
            return GetSync<RepoDiscount139Response>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает рисковую группу инструмента по параметрам
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<RiskGroupResponse> GetRiskGroup(GetRiskGroupRequest model, CancellationToken ct)
        {
            // Mirrors GetRiskGroupAsync: funding and offerEnable always, the other four keys only
            // when non-null.
            StringBuilder queryString = new StringBuilder("Risk/RiskGroup");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            queryString.Append("funding");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.funding));
            queryString.Append("&");
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Runs the RiskGroup request on the calling thread and returns its wrapper directly.
            return GetSync<RiskGroupResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Получение параметра риск группы инструмента
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<RiskGroupParamResponse> GetRiskGroupParam(GetRiskGroupParamRequest model, CancellationToken ct)
        {
            // Mirrors GetRiskGroupParamAsync, including offerEnable as the only model value sent
            // without a null check.
            StringBuilder queryString = new StringBuilder("Risk/RiskGroupParam");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.paramName != null)
            {
                queryString.Append("paramName");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.paramName));
                queryString.Append("&");
            }
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // The blocking GetSync call returns the RiskGroupParam result to the caller without
            // further processing.
            return GetSync<RiskGroupParamResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает рисковую группу инструмента по правилам
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<RiskGroupRuleResponse> GetRiskGroupRule(GetRiskGroupRuleRequest model, CancellationToken ct)
        {
            // Same key sequence as GetRiskGroup, sent to the RiskGroupRule path.
            StringBuilder queryString = new StringBuilder("Risk/RiskGroupRule");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            queryString.Append("funding");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.funding));
            queryString.Append("&");
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Blocks until GetSync returns the RiskGroupRule result or throws.
            return GetSync<RiskGroupRuleResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Получение значений по правилу 139
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<Rule139Response> GetRule139(GetRule139Request model, CancellationToken ct)
        {
            // Mirrors GetRule139Async: funding always, isin, date and useFrozenDates only when
            // set.
            StringBuilder queryString = new StringBuilder("Risk/Rule139");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            queryString.Append("funding");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.funding));
            queryString.Append("&");
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // The Rule139 result comes straight from GetSync; failures are thrown by GetSync as
            // they are, with no AggregateException to unwrap.
            return GetSync<Rule139Response>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Получение значений по правилу 421
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<Rule421Response> GetRule421(GetRule421Request model, CancellationToken ct)
        {
            // Mirrors GetRule421Async, including the optional bBCountry key.
            StringBuilder queryString = new StringBuilder("Risk/Rule421");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.useFrozenDates != null)
            {
                queryString.Append("useFrozenDates");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.useFrozenDates));
                queryString.Append("&");
            }
            if (model.bBCountry != null)
            {
                queryString.Append("bBCountry");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.bBCountry));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // The Rule421 request runs synchronously on this thread through GetSync.
            return GetSync<Rule421Response>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Получение значений ФС по группам давалец/квот
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<FairValueResponse> GetFairValue(GetFairValueRequest model, CancellationToken ct)
        {
            // Mirrors GetFairValueAsync: the three flags always, symbol, date and priceType only
            // when set.
            StringBuilder queryString = new StringBuilder("Risk/FairValue");
            queryString.Append("?");
            if (model.symbol != null)
            {
                queryString.Append("symbol");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.symbol));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.priceType != null)
            {
                queryString.Append("priceType");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.priceType));
                queryString.Append("&");
            }
            queryString.Append("isCloseRegister");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.isCloseRegister));
            queryString.Append("&");
            queryString.Append("isPercent");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.isPercent));
            queryString.Append("&");
            queryString.Append("ignoreAccruedInt");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.ignoreAccruedInt));
            queryString.Append("&");
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Returns the FairValue result once GetSync completes.
            return GetSync<FairValueResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Получение номинала облигации в валюте
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<NominalCurrencyResponse> GetNominalCurrency(GetNominalCurrencyRequest model, CancellationToken ct)
        {
            // Mirrors GetNominalCurrencyAsync, with three optional keys and nothing sent
            // unconditionally except token.
            StringBuilder queryString = new StringBuilder("Risk/NominalCurrency");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // GetSync's result is handed back directly; this class keeps no reference to it.
            return GetSync<NominalCurrencyResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает параметры опциона
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<OptionParamsResponse> GetOptionParams(GetOptionParamsRequest model, CancellationToken ct)
        {
            // Mirrors GetOptionParamsAsync. A null symbol still sends Risk/OptionParams?token=T.
            StringBuilder queryString = new StringBuilder("Risk/OptionParams");
            queryString.Append("?");
            if (model.symbol != null)
            {
                queryString.Append("symbol");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.symbol));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Blocks on the OptionParams request.
            return GetSync<OptionParamsResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает специфические параметры облигаций с определенным типом купонов
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<PfiParamsResponse> GetPfiParams(GetPfiParamsRequest model, CancellationToken ct)
        {
            // Mirrors GetPfiParamsAsync with optional isin, date and moexPriceType.
            StringBuilder queryString = new StringBuilder("Risk/PfiParams");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.moexPriceType != null)
            {
                queryString.Append("moexPriceType");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.moexPriceType));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Holds the thread until the PfiParams request ends or ct cancels it.
            return GetSync<PfiParamsResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает процентную ставку для инструмента с рисковой группой долевых инструментов 
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<EquityRiskRateResponse> GetEquityRiskRate(GetEquityRiskRateRequest model, CancellationToken ct)
        {
            // Mirrors GetEquityRiskRateAsync; isin is the only model member read.
            StringBuilder queryString = new StringBuilder("Risk/EquityRiskRate");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Returns the EquityRiskRate wrapper from GetSync directly.
            return GetSync<EquityRiskRateResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает дату риска по инструменту
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<RiskDateResponse> GetRiskDate(GetRiskDateRequest model, CancellationToken ct)
        {
            // Mirrors GetRiskDateAsync, with offerEnable unconditional and endDate optional after
            // edition.
            StringBuilder queryString = new StringBuilder("Risk/RiskDate");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            queryString.Append("offerEnable");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.offerEnable));
            queryString.Append("&");
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            if (model.endDate != null)
            {
                queryString.Append("endDate");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.endDate));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Blocks on the RiskDate request.
            return GetSync<RiskDateResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Проверяет имеет ли инструмент риск по типу
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<HasRiskResponse> InstrumentHasRisk(InstrumentHasRiskRequest model, CancellationToken ct)
        {
            // Mirrors InstrumentHasRiskAsync; every model key is optional.
            StringBuilder queryString = new StringBuilder("Risk/InstrumentHasRisk");
            queryString.Append("?");
            if (model.isin != null)
            {
                queryString.Append("isin");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.isin));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.riskType != null)
            {
                queryString.Append("riskType");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.riskType));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // GetSync completes the HasRisk request on the calling thread.
            return GetSync<HasRiskResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает YTM облигации
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<CouponYieldResponse> GetCouponYield(GetCouponYieldRequest model, CancellationToken ct)
        {
            // Mirrors GetCouponYieldAsync, sending the instrument as id.
            StringBuilder queryString = new StringBuilder("Risk/CouponYield");
            queryString.Append("?");
            if (model.id != null)
            {
                queryString.Append("id");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.id));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.edition != null)
            {
                queryString.Append("edition");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.edition));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Returns the CouponYield result from GetSync without wrapping it.
            return GetSync<CouponYieldResponse>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает значения покрытия опционного риска
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<TableResult> GetOptionValues(GetOptionValuesRequest model, CancellationToken ct)
        {
            // Mirrors GetOptionValuesAsync, with fields converted as one value by
            // ConvertObjectToString.
            StringBuilder queryString = new StringBuilder("Risk/OptionValues");
            queryString.Append("?");
            if (model.id != null)
            {
                queryString.Append("id");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.id));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            if (model.fields != null)
            {
                queryString.Append("fields");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.fields));
                queryString.Append("&");
            }
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Blocks until GetSync returns the option values table.
            return GetSync<TableResult>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Возвращает рисковые параметры инструментов
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<TableResult> GetLiquidityParams(GetLiquidityParamsRequest model, CancellationToken ct)
        {
            // Mirrors GetLiquidityParamsAsync: operation always, id and date only when set.
            StringBuilder queryString = new StringBuilder("Risk/LiquidityParams");
            queryString.Append("?");
            if (model.id != null)
            {
                queryString.Append("id");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.id));
                queryString.Append("&");
            }
            if (model.date != null)
            {
                queryString.Append("date");
                queryString.Append("=");
                queryString.Append(QueryStringConverter.ConvertObjectToString(model.date));
                queryString.Append("&");
            }
            queryString.Append("operation");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(model.operation));
            queryString.Append("&");
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // Returns the LiquidityParams table once GetSync completes.
            return GetSync<TableResult>(queryString.ToString(), ct);
        }

        /// <summary>
        /// Старый сервис, возвращает значения Speed для инструментов, доступных по подписке
        /// </summary>
        /// <param name="model">Параметры запроса</param>
        /// <param name="ct">Токен отмены выполнения операции</param>
        public IDisposableResult<TableResult> GetMarketRiskData(GetMarketRiskDataRequest model, CancellationToken ct)
        {
            // Mirrors GetMarketRiskDataAsync: only the token goes in the query, and the model goes
            // to PostSync as it is.
            StringBuilder queryString = new StringBuilder("Risk/MarketRiskData");
            queryString.Append("?");
            queryString.Append("token");
            queryString.Append("=");
            queryString.Append(QueryStringConverter.ConvertObjectToString(Token));
            // PostSync is the blocking counterpart of PostAsync and takes the same query string,
            // model and ct.
            return PostSync<TableResult, GetMarketRiskDataRequest>(queryString.ToString(), model, ct);
        }


        #endregion



    }
}
