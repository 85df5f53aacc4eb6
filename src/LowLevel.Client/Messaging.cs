namespace Elrolor.DataHub.Client
{
    /// <summary>
    /// Тип сообщения
    /// </summary>
    public enum ClientMessageFormat
    {
        /// <summary>
        /// Запрос/Ответ в формате JSon
        /// </summary>
        Json = 0,
        /// <summary>
        /// Запрос/Ответ в формате protobuf
        /// </summary>
        Protobuf = 1,
        /// <summary>
        /// Запрос/Ответ в формате XML
        /// </summary>
        Xml = 2
    }
}
