/*
 * Lists the value types a table column can declare. Each member is numbered by its
 * System.TypeCode, so a TypeCode converts by a plain cast; for example, TypeCode.Int32 (9) becomes
 * TableColumnType.Int32.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Elrolor.DataHub.Entities.Utils;
using ProtoBuf;

// ReSharper disable IdentifierTypo

namespace Elrolor.DataHub.Entities
{
    [DataContract]
    public enum TableColumnType
    {
        String = (int) TypeCode.String,

        Byte = (int) TypeCode.Byte,

        SByte = (int) TypeCode.SByte,

        Int32 = (int) TypeCode.Int32,

        Int64 = (int) TypeCode.Int64,

        UInt32 = (int) TypeCode.UInt32,

        UInt64 = (int) TypeCode.UInt64,

        Single = (int) TypeCode.Single,

        Double = (int) TypeCode.Double,

        Bool = (int) TypeCode.Boolean,

        DateTime = (int) TypeCode.DateTime,

        Decimal = (int) TypeCode.Decimal,

        Short = (int) TypeCode.Int16,

        UShort = (int) TypeCode.UInt16,

        /// <summary>
        /// TypeCode has no Guid entry, so Guid takes 100, which lies outside the TypeCode range.
        /// </summary>
        Guid = 100
    }
}
