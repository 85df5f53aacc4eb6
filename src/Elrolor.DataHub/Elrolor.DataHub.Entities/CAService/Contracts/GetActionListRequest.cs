/*
 * Serializable request made of a filter plus instrument and company strings. Each is a single
 * string, so any list has to be packed into it by the caller.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
    [DataContract]
    public class GetActionListRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String filter { get; set; }

        [DataMember(Order = 2)]
        public String instruments { get; set; }

        [DataMember(Order = 3)]
        public String companies { get; set; }


        /// <summary>
        /// Writes the three members in order, separated by ¤, with none after companies.
        /// </summary>
        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("filter=");filter.Dump(outSb);outSb.Append("¤");
            outSb.Append("instruments=");instruments.Dump(outSb);outSb.Append("¤");
            outSb.Append("companies=");companies.Dump(outSb);
        }
    }
}
