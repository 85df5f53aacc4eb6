using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class CalculateBondRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String id { get; set; }

        [DataMember(Order = 2)]
        public String date { get; set; }

        [DataMember(Order = 3)]
        public decimal value { get; set; }

        /// <summary>
        /// 0: цена в % от номинала; 1: доходность; 2: cумма в рублях
        /// </summary>
        [DataMember(Order = 4)]
        public int? valueType { get; set; }

        [DataMember(Order = 5)]
        public decimal? rateNew { get; set; }

        [DataMember(Order = 6)]
        public String fields { get; set; }

        /// <summary>
        /// Тип кол-ва периодов. Из списка LIST_PERIOD_TYPES: 1: Расчет по списку дат; 2: От даты расчета до даты погашения; 3: От даты расчета до даты оферты; 4: От даты расчета до даты ликвидации
        /// </summary>
        [DataMember(Order = 7)]
        public int? periods { get; set; }


        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("id=");id.Dump(outSb);outSb.Append("¤");
            outSb.Append("date=");date.Dump(outSb);outSb.Append("¤");
            outSb.Append("value=");value.Dump(outSb);outSb.Append("¤");
            outSb.Append("valueType=");valueType.Dump(outSb);outSb.Append("¤");
            outSb.Append("rateNew=");rateNew.Dump(outSb);outSb.Append("¤");
            outSb.Append("fields=");fields.Dump(outSb);outSb.Append("¤");
            outSb.Append("periods=");periods.Dump(outSb);
        }
    }
}
