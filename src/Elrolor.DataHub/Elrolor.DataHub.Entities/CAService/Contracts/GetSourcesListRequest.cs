/*
 * A request with no data members, whose Dump leaves the builder unchanged.
 */
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
    [DataContract]
    public class GetSourcesListRequest : IRequestModel, ISupportDump
    {

        public void Dump(System.Text.StringBuilder outSb)
        {
        }
    }
}
