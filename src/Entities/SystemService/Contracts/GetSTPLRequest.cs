/*
 * Two request contracts that carry an apiKey: GetVersionRequest with only the key, and
 * GetSTPLRequest with the key plus a service name. Each Dump writes name=value pairs, and the
 * key's value is written into the dump as well.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Elrolor.DataHub.Entities.Utils;

namespace Elrolor.DataHub.Entities.SystemService.Contracts
{
    [DataContract]
    public class GetVersionRequest : IRequestModel, ISupportDump
    {

            
        [DataMember(Order = 1)]  
        public String apiKey {get; set;}
        
        /// <summary>
        /// A single pair, so no "¤" separator is written.
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("apiKey=");
            apiKey.Dump(outSb);                        
        }
    }
    [DataContract]
    public class GetSTPLRequest : IRequestModel, ISupportDump
    {

            
        [DataMember(Order = 1)]  
        public String apiKey {get; set;}
        [DataMember(Order = 2)]  
        public String serviceName {get; set;}
        
        /// <summary>
        /// Writes two pairs joined by "¤", for example "apiKey=...¤serviceName=...".
        /// </summary>
        public void Dump(StringBuilder outSb)
        {
            outSb.Append("apiKey=");
            apiKey.Dump(outSb);
                    outSb.Append("¤");
                    outSb.Append("serviceName=");
            serviceName.Dump(outSb);                        
        }
    }
}
