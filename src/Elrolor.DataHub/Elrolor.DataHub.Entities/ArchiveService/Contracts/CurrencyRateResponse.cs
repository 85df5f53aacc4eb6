/*
 * Serializable result holding a nullable decimal rate and an error text, serialized in that order.
 */
using System;
using System.Runtime.Serialization;

namespace Elrolor.DataHub.Entities.ArchiveService.Contracts
{
    [DataContract]
    public class CurrencyRateResponse
    {
        [DataMember(Order = 1)]
        public decimal? Rate { get; set; }

        [DataMember(Order = 2)]
        public String Error { get; set; }

    }
}
