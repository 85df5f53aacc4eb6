using System.Runtime.Serialization;
using System.Text;

namespace Elrolor.DataHub.Entities.MoexService.Contracts
{
    /// <summary>
    /// Получение списка возможных параметров торговой системы
    /// </summary>
    [DataContract]
    public class GetBoardsListRequest : IRequestModel, ISupportDump
    {
        public void Dump(StringBuilder outSb)
        {
        }
    }
}
