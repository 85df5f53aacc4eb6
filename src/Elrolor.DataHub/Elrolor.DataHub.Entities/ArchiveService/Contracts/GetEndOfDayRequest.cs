/*
 * Holds a serializable request made of an identifier, a code, a date and several options, and can
 * write itself out as text through Dump. The DataMember Order values fix the sequence of members
 * in serialized form. Reordering them or renaming a property changes the wire contract.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.ArchiveService.Contracts
{
    [DataContract]
    public class GetEndOfDayRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public Int64 issId { get; set; }

        [DataMember(Order = 2)]
        public String isin { get; set; }

        /// <summary>
        /// The date travels as a plain string, so nothing here checks its format.
        /// </summary>
        [DataMember(Order = 3)]
        public String date { get; set; }

        /// <summary>
        /// Тип даты. Факультативное поле. Возможные значения: 1: дата торгов; 2: дата поставки; 3: дата расчёта. По умолчанию: 1
        /// </summary>
        [DataMember(Order = 4)]
        public String dateType { get; set; }

        [DataMember(Order = 5)]
        public String fields { get; set; }

        [DataMember(Order = 6)]
        public bool official { get; set; }

        /// <summary>
        /// Факультативное поле. По умолчанию: MOEX_ALLTRADES
        /// </summary>
        [DataMember(Order = 7)]
        public String tradeSite { get; set; }


        /// <summary>
        /// Writes each member as name=value with the ¤ separator between members and none after the
        /// last one. For example: issId=…¤isin=…¤…¤tradeSite=….
        /// </summary>
        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("issId=");issId.Dump(outSb);outSb.Append("¤");
            outSb.Append("isin=");isin.Dump(outSb);outSb.Append("¤");
            outSb.Append("date=");date.Dump(outSb);outSb.Append("¤");
            outSb.Append("dateType=");dateType.Dump(outSb);outSb.Append("¤");
            outSb.Append("fields=");fields.Dump(outSb);outSb.Append("¤");
            outSb.Append("official=");official.Dump(outSb);outSb.Append("¤");
            outSb.Append("tradeSite=");tradeSite.Dump(outSb);
        }
    }
}
