using System;

namespace Elrolor.DataHub.Client
{
    /// <summary>
    /// Параметры подключения к сервису
    /// </summary>
    public class ClientConnectionSettings
    {
        /// <summary>
        /// Базовый адрес сервиса, например http://127.0.0.1:5080/
        /// </summary>
        public Uri BaseAddress { get; set; }

        /// <summary>
        /// Формат сообщений
        /// </summary>
        public ClientMessageFormat MessageFormat { get; set; }

        /// <summary>
        /// Токен сессии, полученный при входе (Account/Login)
        /// </summary>
        public string Token { get; set; }
    }
}
