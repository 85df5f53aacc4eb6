/*
 * Serializable request holding one filter string, which Dump writes as filter=value without a
 * separator.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
    [DataContract]
    public class GetActionKindListRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String filter { get; set; }


        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("filter=");filter.Dump(outSb);
        }
    }
}
