/*
 * Serializable request made of an ids string and a start and end date, all plain strings. Dump
 * writes them as name=value pairs separated by ¤.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class GetDefaultsTableRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// A single string, so a caller with several ids has to pack them into it.
        /// </summary>
        [DataMember(Order = 1)]
        public String ids { get; set; }

        [DataMember(Order = 2)]
        public String startDate { get; set; }

        [DataMember(Order = 3)]
        public String endDate { get; set; }


        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("ids=");ids.Dump(outSb);outSb.Append("¤");
            outSb.Append("startDate=");startDate.Dump(outSb);outSb.Append("¤");
            outSb.Append("endDate=");endDate.Dump(outSb);
        }
    }
}
