namespace Elrolor.DataHub.Entities
{
    /// <summary>
    /// MIME-типы сообщений
    /// </summary>
    public static class MediaTypeNames
    {
        #region Constants and Fields

        /// <summary>
        ///     Заголовок: Html text
        /// </summary>
        public const string TextHtml = "text/html";

        /// <summary>
        ///     Заголовок: объекты сериализованы в json
        /// </summary>
        public const string ApplicationJson = "application/json";

        /// <summary>
        ///     Заголовок: передаваемые данные есть байтовый поток данных.
        /// </summary>
        public const string ApplicationOctetStream = "application/octet-stream";

        /// <summary>
        ///     Заголовок: объекты сериализованы в xml
        /// </summary>
        public const string ApplicationXml = "application/xml";

        /// <summary>
        ///     Заголовок: объекты сериализованы в protobuf
        /// </summary>
        public const string ApplicationXProtoBuf = "application/x-protobuf";

        #endregion
    }
}
