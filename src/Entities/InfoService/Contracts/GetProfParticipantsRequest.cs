/*
 * Request contract with a single serialized filter string, which Dump appends to a caller's
 * StringBuilder as a "filter=" pair.
 */
using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.InfoService.Contracts
{
    [DataContract]
    public class GetProfParticipantsRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public string filter { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("filter=");
            filter.Dump(outSb);
        }
    }
}
