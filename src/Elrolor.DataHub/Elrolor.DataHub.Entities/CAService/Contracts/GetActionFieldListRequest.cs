/*
 * Serializable request made of a filter plus two nullable flags, written by Dump as name=value
 * pairs joined by ¤.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
    [DataContract]
    public class GetActionFieldListRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String filter { get; set; }

        /// <summary>
        /// Both flags are nullable, so each can be left unset instead of being sent as false.
        /// </summary>
        [DataMember(Order = 2)]
        public bool? withDetails { get; set; }

        [DataMember(Order = 3)]
        public bool? withValues { get; set; }


        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("filter=");filter.Dump(outSb);outSb.Append("¤");
            outSb.Append("withDetails=");withDetails.Dump(outSb);outSb.Append("¤");
            outSb.Append("withValues=");withValues.Dump(outSb);
        }
    }
}
