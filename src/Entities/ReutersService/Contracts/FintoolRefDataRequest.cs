using System.Text;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.ReutersService.Contracts
{
    [DataContract]
    public class FintoolRefDataRequest : IRequestModel, ISupportDump
    {
        /// <summary>
        /// Тикер бумаги
        /// </summary>
        [DataMember(Order = 1)]
        public string ISIN { get; set; }


        /// <summary>
        /// Список запрашиваемых полей
        /// </summary>
        [DataMember(Order = 2)]
        public string fields { get; set; }


        /// <summary>
        /// Выдавить "как есть" без нормализации
        /// </summary>
        [DataMember(Order = 3)]
        public int? is_original_fields { get; set; }


        /// <summary>
        /// Логин для доступа к данным Reuters
        /// </summary>
        [DataMember(Order = 4)]
        public string reuters_login { get; set; }


        /// <summary>
        /// Пароль для доступа к данным Reuters
        /// </summary>
        [DataMember(Order = 5)]
        public string reuters_password { get; set; }


        public void Dump(StringBuilder outSb)
        {
            outSb.Append("ISIN=");
            ISIN.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("fields=");
            fields.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("is_original_fields=");
            is_original_fields.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("reuters_login=");
            reuters_login.Dump(outSb);
            outSb.Append('\x00A4');
            outSb.Append("reuters_password=");
            reuters_password.DumpMasked(outSb);
        }
    }
}
