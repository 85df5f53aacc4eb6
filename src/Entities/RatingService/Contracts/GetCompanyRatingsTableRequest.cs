/*
 * Request contract for a company ratings table with five strings: identifiers, their type codes, a
 * date, a company name and a filter. The strings are serialized in DataMember order. Dump writes
 * them as name=value pairs into a caller-supplied StringBuilder, with the '\x00A4' character
 * between pairs and none after the last one.
 */
using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RatingService.Contracts
{
    [DataContract]
    public class GetCompanyRatingsTableRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Идентификаторы эмитентов(по ОКПО) разделенные запятыми
        /// </summary>
        [DataMember(Order = 1)]
        public string ids { get; set; }


        /// <summary>
        /// Типы идентификаторов(1 &quot; OKPO,2&quot;TICKER,3&quot;ISIN,4&quot;TRADECODE, 5 &quot; ReportableISIN, 6 &quot; OVERRIDE_TICKER) , по порядку
        /// </summary>
        [DataMember(Order = 2)]
        public string idTypes { get; set; }


        /// <summary>
        /// дата фильтрации
        /// </summary>
        [DataMember(Order = 3)]
        public string date { get; set; }


        /// <summary>
        /// Имя компании
        /// </summary>
        [DataMember(Order = 4)]
        public string companyName { get; set; }


        /// <summary>
        /// фильтр
        /// </summary>
        [DataMember(Order = 5)]
        public string filter { get; set; }


        /// <summary>
        /// Pairs are appended in the same order as the DataMember Order values, and each value is
        /// formatted by its Dump extension. Nothing is cleared first, so the text is added after
        /// whatever outSb already holds.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("ids=");
            ids.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("idTypes=");
            idTypes.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("date=");
            date.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("companyName=");
            companyName.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("filter=");
            filter.Dump(outSb);
        }
    }
}
