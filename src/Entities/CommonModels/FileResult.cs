namespace Elrolor.DataHub.Entities
{
    /// <summary>
    /// Файл, переданный сервисом (application/octet-stream)
    /// </summary>
    public class FileResult
    {
        /// <summary>
        /// Имя файла
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// MIME-тип содержимого
        /// </summary>
        public string ContentType { get; set; }

        /// <summary>
        /// Содержимое файла
        /// </summary>
        public byte[] Content { get; set; }
    }
}
