using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CalvaRia.WorkerService
{
    /// <summary>
    /// Generated client and types of the ERP's ZQM_F_KONT_PARTISI_SONUCLARI service (inspection
    /// results of a material's batches).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public class KontrolPartiSapService
    {
        public const string Namespace = "urn:sap-com:document:sap:soap:functions:mc-style";

        [ServiceContractAttribute(Namespace=KontrolPartiSapService.Namespace, ConfigurationName="KontrolPartiSapService.ZQM_KONT_PARTISI_SONUCLARI")]
        public interface ZQM_KONT_PARTISI_SONUCLARI
        {
            [OperationContractAttribute(Action="urn:sap-com:document:sap:soap:functions:mc-style:ZQM_KONT_PARTISI_SONUCLARI:ZqmFKontPartisiSonuclariRequest", ReplyAction="*")]
            [XmlSerializerFormat(SupportFaults=true)]
            Task<ZqmFKontPartisiSonuclariResponse1> ZqmFKontPartisiSonuclariAsync(ZqmFKontPartisiSonuclariRequest request);
        }

        public partial class ZQM_KONT_PARTISI_SONUCLARIClient : ClientBase<ZQM_KONT_PARTISI_SONUCLARI>, ZQM_KONT_PARTISI_SONUCLARI
        {
            public ZQM_KONT_PARTISI_SONUCLARIClient(Binding binding, EndpointAddress remoteAddress) :
                    base(binding, remoteAddress)
            {
            }

            Task<ZqmFKontPartisiSonuclariResponse1> ZQM_KONT_PARTISI_SONUCLARI.ZqmFKontPartisiSonuclariAsync(ZqmFKontPartisiSonuclariRequest request)
            {
                return base.Channel.ZqmFKontPartisiSonuclariAsync(request);
            }

            public Task<ZqmFKontPartisiSonuclariResponse1> ZqmFKontPartisiSonuclariAsync(ZqmFKontPartisiSonuclari ZqmFKontPartisiSonuclari)
            {
                return ((ZQM_KONT_PARTISI_SONUCLARI)(this)).ZqmFKontPartisiSonuclariAsync(new ZqmFKontPartisiSonuclariRequest { ZqmFKontPartisiSonuclari = ZqmFKontPartisiSonuclari });
            }
        }

        [MessageContractAttribute(IsWrapped=false)]
        public partial class ZqmFKontPartisiSonuclariRequest
        {
            [MessageBodyMemberAttribute(Namespace=KontrolPartiSapService.Namespace, Order=0)]
            public ZqmFKontPartisiSonuclari ZqmFKontPartisiSonuclari;
        }

        [MessageContractAttribute(IsWrapped=false)]
        public partial class ZqmFKontPartisiSonuclariResponse1
        {
            [MessageBodyMemberAttribute(Namespace=KontrolPartiSapService.Namespace, Order=0)]
            public ZqmFKontPartisiSonuclariResponse ZqmFKontPartisiSonuclariResponse;
        }

        [XmlTypeAttribute(AnonymousType=true, Namespace=KontrolPartiSapService.Namespace)]
        public partial class ZqmFKontPartisiSonuclari
        {
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
            public string IMatnr { get; set; }

            [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
            [XmlArrayItemAttribute("item", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
            public string[] ItCharg { get; set; }
        }

        [XmlTypeAttribute(AnonymousType=true, Namespace=KontrolPartiSapService.Namespace)]
        public partial class ZqmFKontPartisiSonuclariResponse
        {
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
            public Bapiret2 EsReturn { get; set; }

            [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
            [XmlArrayItemAttribute("item", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
            public ZqmSKontPartisiSonuclari[] EtData { get; set; }
        }

        [XmlTypeAttribute(Namespace=KontrolPartiSapService.Namespace)]
        public partial class Bapiret2
        {
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
            public string Message { get; set; }
        }

        [XmlTypeAttribute(Namespace=KontrolPartiSapService.Namespace)]
        public partial class ZqmSKontPartisiSonuclari
        {
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string Werks { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string Dosno { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string Insplot { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string Art { get; set; }

            [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
            [XmlArrayItemAttribute("item", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
            public ZqmSKontPartisiSonuclariO[] DataO { get; set; }
        }

        [XmlTypeAttribute(Namespace=KontrolPartiSapService.Namespace)]
        public partial class ZqmSKontPartisiSonuclariO
        {
            [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
            [XmlArrayItemAttribute("item", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
            public ZqmSKontPartisiSonuclariR[] DataR { get; set; }
        }

        [XmlTypeAttribute(Namespace=KontrolPartiSapService.Namespace)]
        public partial class ZqmSKontPartisiSonuclariR
        {
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MstrChar { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string CharDescr { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MeasUnit { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MeanValue { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string UpToLimit { get; set; }
            [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string LwToLimit { get; set; }
        }
    }
}
