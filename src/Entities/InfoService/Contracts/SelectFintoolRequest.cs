using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.InfoService.Contracts
{
    [DataContract]
    public class SelectFintoolRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Список запрашиваемых полей
        /// </summary>
        [DataMember(Order = 1)]
        public string fields { get; set; }


        /// <summary>
        /// Отбор записей, запроса
        /// </summary>
        [DataMember(Order = 2)]
        public string filter { get; set; }


        /// <summary>
        /// Рейтинг какого объекта используется в поиске (0 - Выпуск, 1 - Эмитент)
        /// </summary>
        [DataMember(Order = 3)]
        public int? ratingObject { get; set; }


        /// <summary>
        /// Признак наличия рейтинга (-1 - рейтинга нет, 0 - все, 1 - наличие рейтинга)
        /// </summary>
        [DataMember(Order = 4)]
        public int? existRating { get; set; }


        /// <summary>
        /// Рейтинговые агентства, через запятую. Будет работать, только если установлен фильтр "Наличие рейтинга"
        /// </summary>
        [DataMember(Order = 5)]
        public string agencyIds { get; set; }


        /// <summary>
        /// Стартовый уровень рейтинга. Будет работать, только если установлен фильтр "Наличие рейтинга"
        /// </summary>
        [DataMember(Order = 6)]
        public int? bestRating { get; set; }


        /// <summary>
        /// Конечный уровень рейтинга. Будет работать, только если установлен фильтр "Наличие рейтинга"
        /// </summary>
        [DataMember(Order = 7)]
        public int? worstRating { get; set; }


        /// <summary>
        /// Минимальная доходность
        /// </summary>
        [DataMember(Order = 8)]
        public int? minYield { get; set; }


        /// <summary>
        /// Максимальная доходность
        /// </summary>
        [DataMember(Order = 9)]
        public int? maxYield { get; set; }


        /// <summary>
        /// Минимальная дюрация
        /// </summary>
        [DataMember(Order = 10)]
        public int? minDuration { get; set; }


        /// <summary>
        /// Максимальная дюрация
        /// </summary>
        [DataMember(Order = 11)]
        public int? maxDuration { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("fields=");
            fields.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("filter=");
            filter.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("ratingObject=");
            ratingObject.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("existRating=");
            existRating.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("agencyIds=");
            agencyIds.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("bestRating=");
            bestRating.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("worstRating=");
            worstRating.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("minYield=");
            minYield.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("maxYield=");
            maxYield.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("minDuration=");
            minDuration.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("maxDuration=");
            maxDuration.Dump(outSb);
        }
    }
}
