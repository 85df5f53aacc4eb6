/*
 * Serializable request carrying only a filter string, which Dump writes as filter=value.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class GetListBondTypesRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String filter { get; set; }


        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("filter=");filter.Dump(outSb);
        }
    }
}
