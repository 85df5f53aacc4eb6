/*
 * Request contract holding a search template and a search string. Dump appends "template=" then
 * "filter=" pairs, separated by '\x00A4', to a caller's StringBuilder.
 */
using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.ReutersService.Contracts
{
    [DataContract]
    public class GetFieldsRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Способ поиска (желательно использовать только 'default')
        /// </summary>
        [DataMember(Order = 1)]
        public string template { get; set; }


        /// <summary>
        /// Поисковая строка
        /// </summary>
        [DataMember(Order = 2)]
        public string filter { get; set; }


        /// <summary>
        /// Writes the template first, matching DataMember order, and adds no separator after
        /// filter.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("template=");
            template.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("filter=");
            filter.Dump(outSb);
        }
    }
}
