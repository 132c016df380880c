[System.Web.Services.WebServiceBinding(Name = "NFeConsultaProtocolo4SoapBinding", Namespace = "http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4")]
[System.CodeDom.Compiler.GeneratedCode("alviro_Testador", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class NFeConsultaProtocolo4 : System.Web.Services.Protocols.SoapHttpClientProtocol {

    public NFeConsultaProtocolo4() {
        SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap12;
        this.Url = "https://nfe.fazenda.mg.gov.br/nfe2/services/NFeConsultaProtocolo4";
    }

    [System.Web.Services.Protocols.SoapDocumentMethod("http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4/nfeConsultaNF", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
    [return: System.Xml.Serialization.XmlArray("nfeResultMsg", Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4")]
    [return: System.Xml.Serialization.XmlArrayItem("retConsSitNFe", Namespace="http://www.portalfiscal.inf.br/nfe", IsNullable=false)]
    public object[] nfeConsultaNF([System.Xml.Serialization.XmlElement(Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4")] nfeDadosMsg nfeDadosMsg) {
        object[] results = this.Invoke("nfeConsultaNF", new object[] {
                    nfeDadosMsg});
        return ((object[])(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.portalfiscal.inf.br/nfe/wsdl/NFeConsultaProtocolo4")]
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("alviro_Testador", "0.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class nfeDadosMsg {

    private System.Xml.XmlNode[] anyField;

    [System.Xml.Serialization.XmlTextAttribute()]
    [System.Xml.Serialization.XmlAnyElementAttribute()]
    public System.Xml.XmlNode[] Any {
        get {
            return this.anyField;
        }
        set {
            this.anyField = value;
        }
    }
}
