/*
 * Reads and writes models with protobuf-net for IModelSerializer callers. TableResult goes to
 * TableResultProtobufSerializer. Any other type is one message framed by a fixed 32-bit length
 * prefix, and SetHeader sets no headers.
 */
using System;
using System.IO;

using ProtoBuf;

namespace Elrolor.DataHub.Entities.Utils
{
    public class ProtobufModelSerializer : IModelSerializer
    {
        private readonly TableResultProtobufSerializer _tableResultSerializer = new TableResultProtobufSerializer();

        public TReturn Deserialize<TReturn>(Stream stream)
        {
            if (typeof (TReturn) == typeof (TableResult))
            {
                return _tableResultSerializer.Deserialize<TReturn>(stream);
            }
            // The Fixed32 prefix style must match the one Serialize writes. Reading takes only the
            // prefixed message, so later bytes stay on the stream.
            return Serializer.DeserializeWithLengthPrefix<TReturn>(stream, PrefixStyle.Fixed32);
        }

        public void Serialize<T>(T obj, Stream outStream)
        {
            if (typeof (T) == typeof (TableResult))
            {
                _tableResultSerializer.Serialize(obj, outStream);
                return;
            }
            // The 4-byte length is written ahead of the message body.
            Serializer.SerializeWithLengthPrefix(outStream, obj, PrefixStyle.Fixed32);
        }

        public string SerializeContentType => "application/x-protobuf";

        public void SetHeader<T>(T obj, Action<string, string> headerSetter)
        {
        }
    }
}
