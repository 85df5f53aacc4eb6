/*
 * Serializable request made of id and event type strings, a field list, a date range given as
 * strings, and a nullable flag. Dump writes all six members in order as name=value pairs separated
 * by ¤.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class GetTimeTableRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String ids { get; set; }

        [DataMember(Order = 2)]
        public String eventTypes { get; set; }

        [DataMember(Order = 3)]
        public String fields { get; set; }

        [DataMember(Order = 4)]
        public String startDate { get; set; }

        [DataMember(Order = 5)]
        public String endDate { get; set; }

        /// <summary>
        /// Nullable, so leaving it unset sends null rather than false.
        /// </summary>
        [DataMember(Order = 6)]
        public bool? isShowDefault { get; set; }


        /// <summary>
        /// Ends with isShowDefault and no trailing ¤.
        /// </summary>
        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("ids=");ids.Dump(outSb);outSb.Append("¤");
            outSb.Append("eventTypes=");eventTypes.Dump(outSb);outSb.Append("¤");
            outSb.Append("fields=");fields.Dump(outSb);outSb.Append("¤");
            outSb.Append("startDate=");startDate.Dump(outSb);outSb.Append("¤");
            outSb.Append("endDate=");endDate.Dump(outSb);outSb.Append("¤");
            outSb.Append("isShowDefault=");isShowDefault.Dump(outSb);
        }
    }
}
