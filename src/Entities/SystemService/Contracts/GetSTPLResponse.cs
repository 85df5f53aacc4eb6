/*
 * Two response contracts, each with a single string member at Order 1: GetVersionResponse carries
 * Version and GetSTPLResponse carries STPL.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Elrolor.DataHub.Entities.SystemService.Contracts
{
    [DataContract]
    public class GetVersionResponse
    {

            
        [DataMember(Order = 1)]  
        public String Version {get; set;}
        
    }
    [DataContract]
    public class GetSTPLResponse
    {

            
        [DataMember(Order = 1)]  
        public String STPL {get; set;}
        
    }
}
