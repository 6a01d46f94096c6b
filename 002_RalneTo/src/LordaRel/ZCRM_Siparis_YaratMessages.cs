using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LordaRel {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class ZCRM_F_SIPARIS_YARATRequest
    {
        [MessageBodyMemberAttribute(Namespace="urn:sap-com:document:sap:rfc:functions", Order=0)]
        public LordaRel.ZCRM_F_SIPARIS_YARAT ZCRM_F_SIPARIS_YARAT;

        public ZCRM_F_SIPARIS_YARATRequest()
        {
        }

        public ZCRM_F_SIPARIS_YARATRequest(LordaRel.ZCRM_F_SIPARIS_YARAT ZCRM_F_SIPARIS_YARAT)
        {
            this.ZCRM_F_SIPARIS_YARAT = ZCRM_F_SIPARIS_YARAT;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [MessageContractAttribute(IsWrapped=false)]
    public partial class ZCRM_F_SIPARIS_YARATResponse1
    {
        [MessageBodyMemberAttribute(Namespace="urn:sap-com:document:sap:rfc:functions", Order=0)]
        public LordaRel.ZCRM_F_SIPARIS_YARATResponse ZCRM_F_SIPARIS_YARATResponse;
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="urn:sap-com:document:sap:rfc:functions")]
    public partial class ZCRM_F_SIPARIS_YARAT
    {
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public ZSOAPISALESORDHDR IS_HEADERIN { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public ZTB2BOAPIOPTS IS_M_B2BOPTS { get; set; }

        [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("item", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public ZCRM_S_ORDERCOND[] IT_HEADERCOND { get; set; }

        [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("item", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public ZCRM_S_ORDERITEM[] IT_HEADERITEM { get; set; }

        [XmlArrayAttribute(Form=XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("item", Form=XmlSchemaForm.Unqualified, IsNullable=false)]
        public ZCRM_S_ORDERPARTNER[] IT_HEADERPARTNER { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string IV_KUNNR { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public int IV_ORDID { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string IV_SAPID { get; set; }
    }

    [XmlTypeAttribute(AnonymousType=true, Namespace="urn:sap-com:document:sap:rfc:functions")]
    public partial class ZCRM_F_SIPARIS_YARATResponse
    {
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string EV_RETURN { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string EV_SAPID { get; set; }
    }

    [XmlTypeAttribute(Namespace="urn:sap-com:document:sap:rfc:functions")]
    public partial class ZSOAPISALESORDHDR
    {
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string AUART { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VKORG { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VTWEG { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string SPART { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VKBUR { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VKGRP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string BSTKD { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ZTERM { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string PLTYP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ZZONAY { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ZZEXART { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string EMPST { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string AUTLF { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VSART { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string INCLINST { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string EXHIBITION { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string KETDAT { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string AUGRU { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string HDRTXT { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string EMPLOYEE_SAP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public int EMPLOYEE_OAPI { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string EMPLOYEE_EMAIL { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string NAME { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string COUNTRY { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string CITY { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string TEL_NUMBER { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MOB_NUMBER { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string EMAIL { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string LONG_ADDR { get; set; }
    }

    [XmlTypeAttribute(Namespace="urn:sap-com:document:sap:rfc:functions")]
    public partial class ZTB2BOAPIOPTS
    {
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MANDT { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string KUNNR { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VKBUR { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string SPART { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VTWEG { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VKORG { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string KUNWE { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string AUART { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string KSCHL { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string CCCATEGORY { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ADDR_SALES_ROLE { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ADDR_NR_GROUP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string RUSER_SALES_ROLE { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string RUSER_NR_GROUP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string WERKS { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string SENDER_SMTP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string RECEIVER_LIST { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string PRICE_KSCHL { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VKGRP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MTART { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MBRSH { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string PSTYV { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ZTERM { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string AUGRU { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string PLTYP { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string PERNR { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string KSIST { get; set; }
    }

    [XmlTypeAttribute(Namespace="urn:sap-com:document:sap:rfc:functions")]
    public partial class ZCRM_S_ORDERITEM
    {
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public int ORDID { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ITM_NUMBER { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MATNR { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public int KWMENG { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VRKME { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string KOEIN { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string WERKS { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string LGORT { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string VSTEL { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ETDAT { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string CAMPAIGN_PRICE { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string MEINS { get; set; }
    }

    [XmlTypeAttribute(Namespace="urn:sap-com:document:sap:rfc:functions")]
    public partial class ZCRM_S_ORDERCOND
    {
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public int ORDID { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string ITM_NUMBER { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string KSCHL { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public decimal KBETR { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string WAERS { get; set; }
    }

    [XmlTypeAttribute(Namespace="urn:sap-com:document:sap:rfc:functions")]
    public partial class ZCRM_S_ORDERPARTNER
    {
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public int ORDID { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string PARVW { get; set; }
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)] public string PARTNER { get; set; }
    }
}
