/*
 * Defines a serializable request with no fields, whose dump adds nothing to the given builder.
 */
using System.Runtime.Serialization;
using System.Text;

using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.RUPriceService.Contracts
{    
    [DataContract]
    public class GetHistoryColumnGroupsRequest : IRequestModel, ISupportDump
    {   
        #region Dump
        /// <summary>
        /// Leaves outSb unchanged, since there is nothing to write.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {    
        }
        #endregion   
    }    
}
