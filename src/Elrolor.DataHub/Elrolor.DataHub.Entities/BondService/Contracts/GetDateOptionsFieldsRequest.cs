/*
 * A request with no data members. It serializes as an empty contract, and its Dump writes nothing.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class GetDateOptionsFieldsRequest : IRequestModel, ISupportDump
    {

        public void Dump(System.Text.StringBuilder outSb)
        {
        }
    }
}
