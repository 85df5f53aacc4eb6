using System;

namespace Elrolor.DataHub.Client
{
    /// <summary>
    /// Результа запроса с методом для освобождения ресурсов буффера
    /// </summary>
    public interface IDisposableResult<out TResult> : IDisposable
    {
        /// <summary>
        /// Результат запроса
        /// </summary>
        TResult Result { get; }
    }
}
