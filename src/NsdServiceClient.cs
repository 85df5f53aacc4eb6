/*
 * Exposes seven Nsd queries of a DataHub service, each in three call styles built on the
 * DataHubClient base class. Every query method builds a relative path and query string from its
 * request model, then adds the client's Token. The model supplies an optional filter, or an
 * optional date for SirFile. The string and a cancellation token go to the base GetAsync for the
 * TAP methods or GetSync for the synchronous ones. The APM Begin methods turn a timeout into a
 * cancellation token, start the matching TAP method and pass its task to ToApm; the End methods
 * cast the IAsyncResult back to the typed task and read its Result. The TAP and synchronous
 * variants of each query build identical strings, so any change to a path or parameter must be
 * made in both.
 */
using Elrolor.DataHub.Client;
using Elrolor.DataHub.Entities;
using Elrolor.DataHub.Entities.NsdService.Contracts;
using Elrolor.DataHub.Entities.Utils;
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Elrolor.DataHub.Services
{
    /// <summary>
    /// REST-клиент сервиса Nsd предоставляет прикладной интерфейс по обработке запросов при взаимодействии с сервисом.
    /// </summary>
    public class NsdServiceClient : DataHubClient
    {
        /// <summary>
        /// Создать REST-клиент сервиса Nsd с заданными параметрами подключения.
        /// </summary>
        public NsdServiceClient(ClientConnectionSettings connectionSettings)
            : base(connectionSettings)
        {
        }

        #region APM

        /// <summary>
        /// Передаёт сообщение с информацией для вызова операции GetCommonData.
        /// </summary>
        public IAsyncResult BeginGetCommonData(GetCommonDataRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // A zero TimeSpan gives CancellationToken.None, so no time limit applies; any other
            // value creates a CancellationTokenSource that cancels the token once that span has
            // passed. For example, TimeSpan.FromSeconds(30) cancels it 30 seconds after this line
            // runs. A negative timeout other than -1 ms makes the CancellationTokenSource
            // constructor throw ArgumentOutOfRangeException before any request is built.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            // GetCommonDataAsync is called here, before ToApm receives its task together with the
            // caller's callback and state, so the request is begun before Begin returns.
            return GetCommonDataAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Завершает выполнение операции GetCommonData, возвращает результат - данные общего характера.
        /// </summary>
        public IDisposableResult<TableResult> EndGetCommonData(IAsyncResult asyncResult)
        {
            try
            {
                // The cast requires asyncResult to be a Task<IDisposableResult<TableResult>>; any
                // other object throws InvalidCastException, which the catch below does not handle.
                // Reading Result blocks the calling thread until the task has finished.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Result wraps a task failure in AggregateException; rethrowing its InnerException
                // gives the caller the first underlying exception instead of the wrapper. That is,
                // for example, what GetAsync threw, or a TaskCanceledException if the task ended
                // cancelled.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Передаёт сообщение с информацией для вызова операции GetCoupons.
        /// </summary>
        public IAsyncResult BeginGetCoupons(GetCouponsRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Same timeout rule as BeginGetCommonData: zero means no cancellation, and any other
            // span cancels GetCouponsAsync's token once it elapses.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetCouponsAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Завершает выполнение операции GetCoupons, возвращает результат - информация по выплатам облигаций.
        /// </summary>
        public IDisposableResult<TableResult> EndGetCoupons(IAsyncResult asyncResult)
        {
            try
            {
                // As in EndGetCommonData, the argument must be a
                // Task<IDisposableResult<TableResult>>, and the read blocks until that task
                // completes.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Unwraps the AggregateException so the caller sees the first inner exception of
                // the coupons request.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Передаёт сообщение с информацией для вызова операции GetOffers.
        /// </summary>
        public IAsyncResult BeginGetOffers(GetOffersRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Zero timeout gives no cancellation; otherwise the token passed to GetOffersAsync is
            // cancelled after the span.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetOffersAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Завершает выполнение операции GetOffers, возвращает результат - информация по офертам.
        /// </summary>
        public IDisposableResult<TableResult> EndGetOffers(IAsyncResult asyncResult)
        {
            try
            {
                // Blocks on the task's Result; a wrong IAsyncResult type fails the cast with
                // InvalidCastException.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Surfaces the first inner exception of the offers request instead of the
                // AggregateException wrapper.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Передаёт сообщение с информацией для вызова операции GetEmitentList.
        /// </summary>
        public IAsyncResult BeginGetEmitentList(GetEmitentListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Same zero-means-unlimited timeout conversion, here feeding GetEmitentListAsync.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetEmitentListAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Завершает выполнение операции GetEmitentList, возвращает результат - список эмитентов.
        /// </summary>
        public IDisposableResult<TableResult> EndGetEmitentList(IAsyncResult asyncResult)
        {
            try
            {
                // Cast and blocking read follow the same rule as the other End methods returning
                // TableResult.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Rethrows the first inner exception, as in the other End methods.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Передаёт сообщение с информацией для вызова операции GetEmitentLicensesList.
        /// </summary>
        public IAsyncResult BeginGetEmitentLicensesList(GetEmitentLicensesListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Same timeout conversion, feeding GetEmitentLicensesListAsync.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetEmitentLicensesListAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Завершает выполнение операции GetEmitentLicensesList, возвращает результат - список лицензий эмитентов.
        /// </summary>
        public IDisposableResult<TableResult> EndGetEmitentLicensesList(IAsyncResult asyncResult)
        {
            try
            {
                // The argument must be a Task<IDisposableResult<TableResult>>; Result blocks until
                // it is done.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Hands back the first underlying failure of the licenses request.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Передаёт сообщение с информацией для вызова операции GetFintoolCodesList.
        /// </summary>
        public IAsyncResult BeginGetFintoolCodesList(GetFintoolCodesListRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Same timeout conversion, feeding GetFintoolCodesListAsync.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetFintoolCodesListAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Завершает выполнение операции GetFintoolCodesList, возвращает результат - коды финансовых инструментов.
        /// </summary>
        public IDisposableResult<TableResult> EndGetFintoolCodesList(IAsyncResult asyncResult)
        {
            try
            {
                // Blocking read of the finished task's result after the same cast as the other End
                // methods.
                return ((Task<IDisposableResult<TableResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Rethrows the first inner exception of the codes request.
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Передаёт сообщение с информацией для вызова операции GetSirFile.
        /// </summary>
        public IAsyncResult BeginGetSirFile(GetSirFileRequest model, TimeSpan timeout, AsyncCallback callback, object state)
        {
            // Same timeout conversion, feeding GetSirFileAsync, whose task carries a FileResult
            // rather than a TableResult.
            var ct = timeout.Ticks == 0 ? CancellationToken.None : new CancellationTokenSource(timeout).Token;
            return GetSirFileAsync(model, ct).ToApm(callback, state);
        }

        /// <summary>
        /// Завершает выполнение операции GetSirFile, возвращает результат - информацию из справочника ISIN кодов НСДУ.
        /// </summary>
        public IDisposableResult<FileResult> EndGetSirFile(IAsyncResult asyncResult)
        {
            try
            {
                // The cast targets Task<IDisposableResult<FileResult>>, so passing a task whose
                // result holds a TableResult throws InvalidCastException.
                return ((Task<IDisposableResult<FileResult>>)asyncResult).Result;
            }
            catch (AggregateException ex)
            {
                // Rethrows the first inner exception of the file request.
                throw ex.InnerException;
            }
        }

        #endregion

        #region TAP

        /// <summary>
        /// Формирует асинхронный запрос GetCommonData.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetCommonDataRequest.</param>
        public async Task<IDisposableResult<TableResult>> GetCommonDataAsync(GetCommonDataRequest model, CancellationToken ct)
        {
            // The path is relative, with no leading slash, and reaches GetAsync unchanged as part
            // of the final string.
            var sb = new StringBuilder("Nsd/CommonData");

            // The '?' is always written because the token parameter is always appended, so the
            // query string is never empty.
            sb.Append("?");

            // A null model throws NullReferenceException here. A null filter leaves the parameter
            // out, and a non-null one is followed by '&' so the token can come next. If the filter
            // converts to "abc" and Token to "T", the result is
            // "Nsd/CommonData?filter=abc&token=T"; with a null filter it is
            // "Nsd/CommonData?token=T".
            if (model.filter != null)
            {
                sb.Append("filter");
                sb.Append("=");
                // Only the value goes through ConvertObjectToString; the parameter name and the
                // separators are written literally.
                sb.Append(QueryStringConverter.ConvertObjectToString(model.filter));
                sb.Append("&");
            }

            sb.Append("token");
            sb.Append("=");
            // The token comes from the base client, not from the request model, and is always the
            // last parameter, so no trailing '&' remains.
            sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            // ConfigureAwait(false) lets the rest of this method run without the caller's
            // synchronization context, which matters because the End methods block on Result.
            return await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Формирует асинхронный запрос GetCoupons.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetCouponsRequest.</param>
        public async Task<IDisposableResult<TableResult>> GetCouponsAsync(GetCouponsRequest model, CancellationToken ct)
        {
            // Same query layout as GetCommonDataAsync; only the path differs.
            var sb = new StringBuilder("Nsd/BondCoupons");

            sb.Append("?");

            // A null filter yields "Nsd/BondCoupons?token=T"; otherwise filter comes first, joined
            // to token by '&'.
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

            // Awaited without the caller's context, for the same reason as in GetCommonDataAsync.
            return await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Формирует асинхронный запрос GetOffers.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetOffersRequest.</param>
        public async Task<IDisposableResult<TableResult>> GetOffersAsync(GetOffersRequest model, CancellationToken ct)
        {
            // Offers use the same filter-then-token layout under their own path.
            var sb = new StringBuilder("Nsd/BondOffers");

            sb.Append("?");

            // The optional filter precedes the token and is omitted entirely when null.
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

            // Returns the base client's result for the offers string unchanged.
            return await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Формирует асинхронный запрос GetEmitentList.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetEmitentListRequest.</param>
        public async Task<IDisposableResult<TableResult>> GetEmitentListAsync(GetEmitentListRequest model, CancellationToken ct)
        {
            // Issuer list query with the same layout; the path is the only difference from the
            // other filter queries.
            var sb = new StringBuilder("Nsd/Emitents");

            sb.Append("?");

            // A null model fails here with NullReferenceException, and a null filter drops the
            // parameter.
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

            // The awaited result is returned as is, without the caller's synchronization context.
            return await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Формирует асинхронный запрос GetEmitentLicensesList.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetEmitentLicensesListRequest.</param>
        public async Task<IDisposableResult<TableResult>> GetEmitentLicensesListAsync(GetEmitentLicensesListRequest model, CancellationToken ct)
        {
            // Licenses query follows the shared filter-then-token layout.
            var sb = new StringBuilder("Nsd/EmitentLicenses");

            sb.Append("?");

            // The filter is written only when non-null, always followed by '&' before the token.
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

            // Result type is TableResult, like every other query here except SirFile.
            return await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Формирует асинхронный запрос GetFintoolCodesList.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetFintoolCodesListRequest.</param>
        public async Task<IDisposableResult<TableResult>> GetFintoolCodesListAsync(GetFintoolCodesListRequest model, CancellationToken ct)
        {
            // Codes query, again with the shared layout and its own path.
            var sb = new StringBuilder("Nsd/FintoolCodes");

            sb.Append("?");

            // Same null-filter rule: the parameter is dropped and the string becomes
            // "Nsd/FintoolCodes?token=T".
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

            // Awaited without the caller's synchronization context, as in the other TAP methods.
            return await GetAsync<TableResult>(sb.ToString(), ct).ConfigureAwait(false);
        }

        /// <summary>
        /// Формирует асинхронный запрос GetSirFile.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetSirFileRequest.</param>
        public async Task<IDisposableResult<FileResult>> GetSirFileAsync(GetSirFileRequest model, CancellationToken ct)
        {
            // The only query whose optional parameter is date instead of filter.
            var sb = new StringBuilder("Nsd/SirFile");

            sb.Append("?");

            // A non-null date gives, for a date converting to "D" and Token "T",
            // "Nsd/SirFile?date=D&token=T"; a null date gives "Nsd/SirFile?token=T".
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append(QueryStringConverter.ConvertObjectToString(model.date));
                sb.Append("&");
            }

            sb.Append("token");
            sb.Append("=");
            sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            // Requests a FileResult rather than a TableResult, which is why EndGetSirFile casts to
            // a different task type.
            return await GetAsync<FileResult>(sb.ToString(), ct).ConfigureAwait(false);
        }
        #endregion

        #region SAP

        /// <summary>
        /// Формирует синхронный запрос GetCommonData.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetCommonDataRequest.</param>
        public IDisposableResult<TableResult> GetCommonData(GetCommonDataRequest model, CancellationToken ct)
        {
            // Builds exactly the same string as GetCommonDataAsync, so the two must be kept in
            // step.
            var sb = new StringBuilder("Nsd/CommonData");

            sb.Append("?");

            // The null-model and null-filter rules match the TAP version.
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

            // ct is passed straight to GetSync, so there is no timeout-to-token conversion as in
            // the Begin methods; the caller must supply any time limit through ct.
            return GetSync<TableResult>(sb.ToString(), ct);
        }

        /// <summary>
        /// Формирует синхронный запрос GetCoupons.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetCouponsRequest.</param>
        public IDisposableResult<TableResult> GetCoupons(GetCouponsRequest model, CancellationToken ct)
        {
            // Same string as GetCouponsAsync builds.
            var sb = new StringBuilder("Nsd/BondCoupons");

            sb.Append("?");

            // Filter, when present, precedes the token and is joined to it by '&'.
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

            // Synchronous counterpart of the awaited call in GetCouponsAsync, with the same
            // relative string.
            return GetSync<TableResult>(sb.ToString(), ct);
        }

        /// <summary>
        /// Формирует синхронный запрос GetOffers.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetOffersRequest.</param>
        public IDisposableResult<TableResult> GetOffers(GetOffersRequest model, CancellationToken ct)
        {
            // Same string as GetOffersAsync builds.
            var sb = new StringBuilder("Nsd/BondOffers");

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

            // Passes the string and ct to GetSync and returns its result unchanged.
            return GetSync<TableResult>(sb.ToString(), ct);
        }

        /// <summary>
        /// Формирует синхронный запрос GetEmitentList.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetEmitentListRequest.</param>
        public IDisposableResult<TableResult> GetEmitentList(GetEmitentListRequest model, CancellationToken ct)
        {
            // Same string as GetEmitentListAsync builds.
            var sb = new StringBuilder("Nsd/Emitents");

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

            // Synchronous call with the caller's token, with no timeout of its own.
            return GetSync<TableResult>(sb.ToString(), ct);
        }

        /// <summary>
        /// Формирует синхронный запрос GetEmitentLicensesList.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetEmitentLicensesListRequest.</param>
        public IDisposableResult<TableResult> GetEmitentLicensesList(GetEmitentLicensesListRequest model, CancellationToken ct)
        {
            // Same string as GetEmitentLicensesListAsync builds.
            var sb = new StringBuilder("Nsd/EmitentLicenses");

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

            // Returns the TableResult wrapper from GetSync as is.
            return GetSync<TableResult>(sb.ToString(), ct);
        }

        /// <summary>
        /// Формирует синхронный запрос GetFintoolCodesList.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetFintoolCodesListRequest.</param>
        public IDisposableResult<TableResult> GetFintoolCodesList(GetFintoolCodesListRequest model, CancellationToken ct)
        {
            // Same string as GetFintoolCodesListAsync builds.
            var sb = new StringBuilder("Nsd/FintoolCodes");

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

            // Synchronous call with the same relative string the TAP version awaits.
            return GetSync<TableResult>(sb.ToString(), ct);
        }

        /// <summary>
        /// Формирует синхронный запрос GetSirFile.
        /// </summary>
        /// <param name="ct">Токен для отмены вызова.</param>
        /// <param name="model">Параметры GetSirFileRequest.</param>
        public IDisposableResult<FileResult> GetSirFile(GetSirFileRequest model, CancellationToken ct)
        {
            // Same string as GetSirFileAsync builds, using date instead of filter.
            var sb = new StringBuilder("Nsd/SirFile");

            sb.Append("?");

            // A null date omits the parameter, leaving only the token after the '?'.
            if (model.date != null)
            {
                sb.Append("date");
                sb.Append("=");
                sb.Append(QueryStringConverter.ConvertObjectToString(model.date));
                sb.Append("&");
            }

            sb.Append("token");
            sb.Append("=");
            sb.Append(QueryStringConverter.ConvertObjectToString(this.Token));

            // Requests a FileResult from GetSync, matching the return type of GetSirFileAsync.
            return GetSync<FileResult>(sb.ToString(), ct);
        }
        #endregion
    }
}
