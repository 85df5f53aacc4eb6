/*
 * Converts a TableResult to and from XML: a root with one Column element per column, carrying Name
 * and Type attributes, followed by one Row element per row. A cell is a Cell element holding the
 * FormatValue text, or an empty Null element for null. An empty string therefore comes back as ""
 * and not as null.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Elrolor.DataHub.Entities.Utils
{
    public class TableResultXmlSerializer
    {
        private const int BufferSize = 4096;

        public TReturn Deserialize<TReturn>(Stream stream)
        {
            // Whitespace is kept, so a cell holding only spaces does not come back empty. The
            // root's name is not checked.
            var root = XElement.Load(stream, LoadOptions.PreserveWhitespace);
            var table = new TableResult();
            foreach (var column in root.Elements("Column"))
            {
                // Type is written as the enum member's name and parsed back by name,
                // case-sensitively.
                table.Columns.Add(new TableColumn
                {
                    Name = (string) column.Attribute("Name"),
                    Type = (TableColumnType) Enum.Parse(typeof (TableColumnType), (string) column.Attribute("Type"))
                });
            }
            foreach (var row in root.Elements("Row"))
            {
                // Every child element counts as a cell in order, and only the element name decides
                // between null and text.
                table.AddRow(row.Elements().Select(cell => cell.Name == "Null" ? null : cell.Value).ToList());
            }
            return (TReturn) (object) table;
        }

        public void Serialize<T>(T obj, Stream outStream)
        {
            var table = (TableResult) (object) obj;
            var root = new XElement("Table",
                table.Columns.Select(column => new XElement("Column", new XAttribute("Name", column.Name), new XAttribute("Type", column.Type))),
                table.Rows.Select(row => new XElement("Row",
                    row.Select(value => value == null ? new XElement("Null") : new XElement("Cell", TableColumn.FormatValue(value))))));
            using (var streamWriter = new StreamWriter(outStream, new UTF8Encoding(false), BufferSize, true))
            {
                root.Save(streamWriter, SaveOptions.DisableFormatting);
            }
        }
    }
}
