/*
 * Serializable record pairing an action kind string with its Russian and English full names, in
 * that member order.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.CAService.Contracts
{
    [DataContract]
    public class ActionFieldDetail
    {
        [DataMember(Order = 1)]
        public String ActionKind { get; set; }

        [DataMember(Order = 2)]
        public String FullNameRus { get; set; }

        [DataMember(Order = 3)]
        public String FullNameEng { get; set; }

    }
}
