/*
 * Serializable request made of a list of integer types and a filter string, with Dump writing both
 * as name=value pairs joined by ¤.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class GetCommonDataRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public List<int> types { get; set; }

        [DataMember(Order = 2)]
        public String filter { get; set; }


        public void Dump(System.Text.StringBuilder outSb)
        {
            // The list is handed to Dump as it is, even if null.
            outSb.Append("types=");types.Dump(outSb);outSb.Append("¤");
            outSb.Append("filter=");filter.Dump(outSb);
        }
    }
}
