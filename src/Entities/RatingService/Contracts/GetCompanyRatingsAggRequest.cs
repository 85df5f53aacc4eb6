using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.RatingService.Contracts
{
    [DataContract]
    public class GetCompanyRatingsAggRequest : IRequestModel, ISupportDump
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
        /// Имя на английском или русском для фильтра по регулярному выражению
        /// </summary>
        [DataMember(Order = 3)]
        public string companyName { get; set; }


        /// <summary>
        /// Тип Агрегата, FULL - исторические значения или LAST - последний
        /// </summary>
        [DataMember(Order = 4)]
        public string aggType { get; set; }


        /// <summary>
        /// Используемый тип агрегации, WORSTONDATE - наихудший рейтинг на указанную дату, WORSTBETWEENDATES - наихудший рейтинг на указанную дату и раньше(от неоткорректированных записей), WORSTHISTORICAL - наихудший рейтинг исторического рейтинга на указанную дату
        /// </summary>
        [DataMember(Order = 5)]
        public string usingType { get; set; }


        /// <summary>
        /// Приоритетное Рейтинговое агентство(для приоритетного рейтинга на одну дату, для которых присутствует несколько рейтингов)
        /// </summary>
        [DataMember(Order = 6)]
        public string priorityRA { get; set; }


        [DataMember(Order = 7)]
        public string date { get; set; }


        [DataMember(Order = 8)]
        public string filter { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("ids=");
            ids.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("idTypes=");
            idTypes.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("companyName=");
            companyName.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("aggType=");
            aggType.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("usingType=");
            usingType.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("priorityRA=");
            priorityRA.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("date=");
            date.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("filter=");
            filter.Dump(outSb);
        }
    }
}
