/*
 * Reads and writes models as XML for IModelSerializer callers. TableResult goes to
 * TableResultXmlSerializer, and other types use an XmlSerializer built for the type on each call.
 * Input is read as UTF-8 with DTDs prohibited. Output is unindented UTF-8 with no byte order mark.
 * The caller's stream stays open, and SetHeader sets no headers.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Elrolor.DataHub.Entities.Utils
{
    public class XmlModelSerializer : IModelSerializer
    {
        private const int BufferSize = 4096;
        private readonly TableResultXmlSerializer _tableResultXmlSerializer = new TableResultXmlSerializer();

        public TReturn Deserialize<TReturn>(Stream stream)
        {
            if (typeof (TReturn) == typeof (TableResult))
            {
                return _tableResultXmlSerializer.Deserialize<TReturn>(stream);
            }
            var serializer = new XmlSerializer(typeof (TReturn));
            using (var streamReader = new StreamReader(stream, Encoding.UTF8, false, BufferSize, true))
            using (var xmlReader = XmlReader.Create(streamReader, new XmlReaderSettings {DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null}))
            {
                return (TReturn) serializer.Deserialize(xmlReader);
            }
        }

        public void Serialize<T>(T obj, Stream outStream)
        {
            if (typeof (T) == typeof (TableResult))
            {
                _tableResultXmlSerializer.Serialize(obj, outStream);
                return;
            }
            var serializer = new XmlSerializer(typeof (T));
            // leaveOpen true keeps outStream open after disposal. The inner XmlWriter is disposed
            // first, flushing into this writer, which then flushes into the stream.
            using (var streamWriter = new StreamWriter(outStream, new UTF8Encoding(false), BufferSize, true))
            {
                var settings = new XmlWriterSettings {Indent = false};
                using (var xmlWriter = XmlWriter.Create(streamWriter, settings))
                {
                    serializer.Serialize(xmlWriter, obj);
                }
            }
        }

        public string SerializeContentType => "application/xml";

        public void SetHeader<T>(T obj, Action<string, string> headerSetter)
        {
        }
    }
}
