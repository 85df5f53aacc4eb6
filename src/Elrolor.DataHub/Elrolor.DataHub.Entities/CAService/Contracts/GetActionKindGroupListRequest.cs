/*
 * A request with no data members. It serializes as an empty contract, and its Dump appends
 * nothing.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
    [DataContract]
    public class GetActionKindGroupListRequest : IRequestModel, ISupportDump
    {

        public void Dump(System.Text.StringBuilder outSb)
        {
        }
    }
}
