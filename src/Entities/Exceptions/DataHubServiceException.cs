using System;
using System.Net;

namespace Elrolor.DataHub.Entities.Exceptions
{
    /// <summary>
    /// Сервис ответил статусом ошибки
    /// </summary>
    public class DataHubServiceException : Exception
    {
        public DataHubServiceException(HttpStatusCode statusCode, string message)
            : base(message)
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// HTTP-статус ответа сервиса
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }
    }
}
