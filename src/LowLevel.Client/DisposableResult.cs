/*
 * Keeps a result next to the response DataHubClient read it from. The body is deserialized before
 * this is built, so Result stays usable after Dispose.
 */
using System;

namespace Elrolor.DataHub.Client
{
    /// <summary>
    /// Результат запроса, освобождающий ответ, из которого он прочитан
    /// </summary>
    internal sealed class DisposableResult<TResult> : IDisposableResult<TResult>
    {
        private readonly IDisposable _response;

        public DisposableResult(TResult result, IDisposable response)
        {
            Result = result;
            _response = response;
        }

        public TResult Result { get; private set; }

        public void Dispose()
        {
            _response.Dispose();
        }
    }
}
