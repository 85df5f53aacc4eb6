/*
 * Serializable record made of a numeric ID, a value string and Russian and English descriptions,
 * serialized in that order.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
    [DataContract]
    public class ActionFieldValue
    {
        [DataMember(Order = 1)]
        public Int64 ID { get; set; }

        [DataMember(Order = 2)]
        public String Value { get; set; }

        [DataMember(Order = 3)]
        public String DescriptionRus { get; set; }

        [DataMember(Order = 4)]
        public String DescriptionEng { get; set; }

    }
}
