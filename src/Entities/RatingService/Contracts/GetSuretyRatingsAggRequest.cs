using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RatingService.Contracts
{
    [DataContract]
    public class GetSuretyRatingsAggRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Идентификаторы бумаг разделенные запятыми, чистый ISIN или CUSIP
        /// </summary>
        [DataMember(Order = 1)]
        public string ids { get; set; }


        /// <summary>
        /// Тип Агрегата, FULL - исторические значения или LAST - последний
        /// </summary>
        [DataMember(Order = 2)]
        public string aggType { get; set; }


        /// <summary>
        /// Имя на английском или русском для фильтра по регулярному выражению
        /// </summary>
        [DataMember(Order = 3)]
        public string companyName { get; set; }


        [DataMember(Order = 4)]
        public string date { get; set; }


        [DataMember(Order = 5)]
        public string filter { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("ids=");
            ids.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("aggType=");
            aggType.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("companyName=");
            companyName.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("date=");
            date.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("filter=");
            filter.Dump(outSb);
        }
    }
}
