using System;
using Microsoft.AspNetCore.Http;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.ServiceModel;
using System.Xml.Schema;

namespace LordaRel {
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:sap-com:document:sap:rfc:functions", ConfigurationName="LordaRel.ZCRM_Siparis_Yarat")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public interface ZCRM_Siparis_Yarat
    {

	[System.ServiceModel.OperationContractAttribute(Action="urn:sap-com:document:sap:rfc:functions:ZCRM_Siparis_Yarat:ZCRM_F_SIPARIS_YARATRequest", ReplyAction="*")]
	[XmlSerializerFormat(SupportFaults=true)]
	Task<ZCRM_F_SIPARIS_YARATResponse1> ZCRM_F_SIPARIS_YARATAsync(ZCRM_F_SIPARIS_YARATRequest request);
    }
}
