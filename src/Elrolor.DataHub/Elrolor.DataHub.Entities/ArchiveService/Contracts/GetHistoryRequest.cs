/*
 * Holds a serializable request for a date range with step, row count, field list, sort and site
 * options, and can write itself out as text through Dump. Only members marked DataMember are
 * serialized, in their Order sequence.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.ArchiveService.Contracts
{
    [DataContract]
    public class GetHistoryRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public Int64 issId { get; set; }

        [DataMember(Order = 2)]
        public String isin { get; set; }

        /// <summary>
        /// dateFrom and dateTo are plain strings, so this contract never checks their format or
        /// whether one comes before the other.
        /// </summary>
        [DataMember(Order = 3)]
        public String dateFrom { get; set; }

        [DataMember(Order = 4)]
        public String dateTo { get; set; }

        [DataMember(Order = 5)]
        public String step { get; set; }

        /// <summary>
        /// rowNum is a non-nullable int, as are issId and official, so an unset request still sends
        /// 0 or false rather than omitting the value.
        /// </summary>
        [DataMember(Order = 6)]
        public int rowNum { get; set; }

        [DataMember(Order = 7)]
        public String fields { get; set; }

        [DataMember(Order = 8)]
        public bool official { get; set; }

        [DataMember(Order = 9)]
        public String sort { get; set; }

        /// <summary>
        /// Факультативное поле. По умолчанию: MOEX_ALLTRADES
        /// </summary>
        [DataMember(Order = 10)]
        public String tradeSite { get; set; }


        /// <summary>
        /// Emits all ten members as name=value pairs separated by ¤, ending with tradeSite and no
        /// trailing separator.
        /// </summary>
        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("issId=");issId.Dump(outSb);outSb.Append("¤");
            outSb.Append("isin=");isin.Dump(outSb);outSb.Append("¤");
            outSb.Append("dateFrom=");dateFrom.Dump(outSb);outSb.Append("¤");
            outSb.Append("dateTo=");dateTo.Dump(outSb);outSb.Append("¤");
            outSb.Append("step=");step.Dump(outSb);outSb.Append("¤");
            outSb.Append("rowNum=");rowNum.Dump(outSb);outSb.Append("¤");
            outSb.Append("fields=");fields.Dump(outSb);outSb.Append("¤");
            outSb.Append("official=");official.Dump(outSb);outSb.Append("¤");
            outSb.Append("sort=");sort.Dump(outSb);outSb.Append("¤");
            outSb.Append("tradeSite=");tradeSite.Dump(outSb);
        }
    }
}
