/*
 * Request contract for a security rating table with three strings, ids, date and filter,
 * serialized in that DataMember order. Dump appends them as name=value pairs joined by '\x00A4' to
 * a given StringBuilder.
 */
using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RatingService.Contracts
{
    [DataContract]
    public class GetSecurityRatingTableRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Идентификаторы бумаг разделенные запятыми, чистый ISIN или CUSIP
        /// </summary>
        [DataMember(Order = 1)]
        public string ids { get; set; }


        /// <summary>
        /// дата фильтрации
        /// </summary>
        [DataMember(Order = 2)]
        public string date { get; set; }


        /// <summary>
        /// фильтр
        /// </summary>
        [DataMember(Order = 3)]
        public string filter { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("ids=");
            ids.Dump(outSb);
            // The separator goes only between pairs, so three fields give two separators.
            outSb.Append('\x00A4');
            outSb.Append("date=");
            date.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("filter=");
            filter.Dump(outSb);
        }
    }
}
