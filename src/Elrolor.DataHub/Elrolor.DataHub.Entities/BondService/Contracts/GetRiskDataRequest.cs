/*
 * Serializable request made of a calculation date and a filter, dumped as two name=value pairs
 * joined by ¤.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class GetRiskDataRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Unlike the string dates in other requests, this is a DateTime, so an unset value is
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime calcDate { get; set; }

        [DataMember(Order = 2)]
        public String filter { get; set; }


        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("calcDate=");calcDate.Dump(outSb);outSb.Append("¤");
            outSb.Append("filter=");filter.Dump(outSb);
        }
    }
}
