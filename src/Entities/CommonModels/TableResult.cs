using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;

namespace Elrolor.DataHub.Entities
{
    /// <summary>
    /// Табличный результат запроса: именованные колонки и строки значений
    /// </summary>
    public class TableResult
    {
        public TableResult()
        {
            Columns = new List<TableColumn>();
            Rows = new List<object[]>();
        }

        /// <summary>
        /// Колонки таблицы
        /// </summary>
        public List<TableColumn> Columns { get; private set; }

        /// <summary>
        /// Строки таблицы: по одному значению (или null) на колонку, CLR-типа колонки
        /// </summary>
        public List<object[]> Rows { get; private set; }

        /// <summary>
        /// Добавить строку из текстовых представлений значений (null для null)
        /// </summary>
        internal void AddRow(IList<string> texts)
        {
            var row = new object[Columns.Count];
            for (var i = 0; i < row.Length; i++)
            {
                row[i] = Columns[i].ParseValue(texts[i]);
            }
            Rows.Add(row);
        }
    }

    /// <summary>
    /// Колонка таблицы
    /// </summary>
    [DataContract]
    public class TableColumn
    {
        [DataMember(Order = 1)]
        public string Name { get; set; }

        [DataMember(Order = 2)]
        public TableColumnType Type { get; set; }

        /// <summary>
        /// Текстовое представление значения ячейки (null для null)
        /// </summary>
        internal static string FormatValue(object value)
        {
            if (value == null)
            {
                return null;
            }
            if (value is DateTime)
            {
                return XmlConvert.ToString((DateTime) value, XmlDateTimeSerializationMode.RoundtripKind);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Значение ячейки в CLR-типе колонки из его текстового представления
        /// </summary>
        internal object ParseValue(string text)
        {
            if (text == null)
            {
                return null;
            }
            switch (Type)
            {
                case TableColumnType.DateTime:
                    return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
                case TableColumnType.Guid:
                    return Guid.Parse(text);
                default:
                    return Convert.ChangeType(text, (TypeCode) Type, CultureInfo.InvariantCulture);
            }
        }
    }
}
