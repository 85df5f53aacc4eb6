/*
 * Holds a serializable bond calculation request: an id, a date, an input value with its type, and
 * optional settings for periods, coupons, register, payment date and tax model. It can also write
 * itself out as text through Dump. Most options are nullable, so they can be left unset, which is
 * distinct from false or 0.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.BondService.Contracts
{
    [DataContract]
    public class CalculateBondExRequest : IRequestModel, ISupportDump
    {
        [DataMember(Order = 1)]
        public String id { get; set; }

        [DataMember(Order = 2)]
        public String date { get; set; }

        /// <summary>
        /// A non-nullable decimal, so an unset request sends 0. How the number is read depends on
        /// valueType below.
        /// </summary>
        [DataMember(Order = 3)]
        public decimal value { get; set; }

        /// <summary>
        /// 0: цена в % от номинала; 1: доходность; 2: cумма в рублях
        /// </summary>
        [DataMember(Order = 4)]
        public int? valueType { get; set; }

        [DataMember(Order = 5)]
        public String fields { get; set; }

        /// <summary>
        /// Тип кол-ва периодов. Из списка LIST_PERIOD_TYPES: 1: Расчет по списку дат; 2: От даты расчета до даты погашения; 3: От даты расчета до даты оферты; 4: От даты расчета до даты ликвидации
        /// </summary>
        [DataMember(Order = 6)]
        public int? periods { get; set; }

        [DataMember(Order = 7)]
        public String couponForecast { get; set; }

        [DataMember(Order = 8)]
        public String couponBinding { get; set; }

        /// <summary>
        /// Both flags are nullable, so null can be sent as a third state apart from true and false.
        /// </summary>
        [DataMember(Order = 9)]
        public bool? usePayDate { get; set; }

        [DataMember(Order = 10)]
        public bool? isCloseRegister { get; set; }

        [DataMember(Order = 11)]
        public int? taxModel { get; set; }


        /// <summary>
        /// Writes all eleven members in declaration order as name=value separated by ¤. Nullable
        /// members are passed to Dump whether or not they hold a value, so unset options still
        /// appear by name.
        /// </summary>
        public void Dump(System.Text.StringBuilder outSb)
        {
            outSb.Append("id=");id.Dump(outSb);outSb.Append("¤");
            outSb.Append("date=");date.Dump(outSb);outSb.Append("¤");
            outSb.Append("value=");value.Dump(outSb);outSb.Append("¤");
            outSb.Append("valueType=");valueType.Dump(outSb);outSb.Append("¤");
            outSb.Append("fields=");fields.Dump(outSb);outSb.Append("¤");
            outSb.Append("periods=");periods.Dump(outSb);outSb.Append("¤");
            outSb.Append("couponForecast=");couponForecast.Dump(outSb);outSb.Append("¤");
            outSb.Append("couponBinding=");couponBinding.Dump(outSb);outSb.Append("¤");
            outSb.Append("usePayDate=");usePayDate.Dump(outSb);outSb.Append("¤");
            outSb.Append("isCloseRegister=");isCloseRegister.Dump(outSb);outSb.Append("¤");
            outSb.Append("taxModel=");taxModel.Dump(outSb);
        }
    }
}
