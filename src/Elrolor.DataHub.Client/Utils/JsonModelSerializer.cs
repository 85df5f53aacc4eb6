/*
 * Reads and writes models as JSON for IModelSerializer callers. TableResult is handed to its own
 * TableResultJsonSerializer. Every other type goes through a new Newtonsoft JsonSerializer over
 * UTF-8 text. The caller's stream is never closed here, and SetHeader sets no headers.
 */
using System;
using System.IO;
using System.Text;

using Newtonsoft.Json;

namespace Elrolor.DataHub.Entities.Utils
{
    public class JsonModelSerializer : IModelSerializer
    {
        private const int BufferSize = 4096;
        private readonly TableResultJsonSerializer _tableResultJsonSerializer = new TableResultJsonSerializer();

        public TReturn Deserialize<TReturn>(Stream stream)
        {
            // The type check is exact, so a subclass of TableResult takes the general JSON path
            // below.
            if (typeof (TReturn) == typeof (TableResult))
            {
                return _tableResultJsonSerializer.Deserialize<TReturn>(stream);
            }
            var serializer = new JsonSerializer();
            // With leaveOpen true, disposing the reader leaves the caller's stream open. Byte
            // order marks are not used to guess the encoding.
            using (var streamReader = new StreamReader(stream, Encoding.UTF8, false, BufferSize, true))
            using (var jsonTextReader = new JsonTextReader(streamReader))
            {
                return serializer.Deserialize<TReturn>(jsonTextReader);
            }
        }

        public void Serialize<T>(T obj, Stream outStream)
        {
            if (typeof (T) == typeof (TableResult))
            {
                _tableResultJsonSerializer.Serialize(obj, outStream);
                return;
            }
            var serializer = new JsonSerializer();
            // UTF8Encoding(false) writes no byte order mark. Disposing the writer flushes its
            // buffered text into outStream before the method returns.
            using (var streamWriter = new StreamWriter(outStream, new UTF8Encoding(false), BufferSize, true))
            {
                serializer.Serialize(streamWriter, obj);
            }
        }

        public string SerializeContentType => "application/json";

        public void SetHeader<T>(T obj, Action<string, string> headerSetter)
        {
        }
    }
}
