// Proxy of the SOC web service ESocialWs (XmlSerializer style), written from the calls.
namespace FPSOC.SOCEnvioReciboService
{
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// The contract namespace must match the one the service expects in the SOAP body.
    /// ConfigurationName is the contract name that the client endpoint in the application
    /// configuration must refer to.
    /// </summary>
    [ServiceContract(Namespace = "http://services.soc.age.com/", ConfigurationName = "SOCEnvioReciboService.ESocialWs")]
    public interface ESocialWs
    {
        /// <summary>
        /// An empty Action sends an empty SOAPAction header, and ReplyAction "*" accepts a reply
        /// with any action. XmlSerializerFormat makes the XmlElement and XmlType attributes below
        /// decide the wire format, and SupportFaults lets SOAP faults be read as faults. The reply
        /// element is named "return" and, like the "arg0" parameter element, carries no namespace.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        [return: XmlElement(Form = XmlSchemaForm.Unqualified)]
        eSocialIncluirRespostaRetornoWsVo incluirRespostaEsocial([XmlElement(Form = XmlSchemaForm.Unqualified)] eSocialIncluirRespostaWsVo arg0);
    }

    /// <summary>
    /// XmlSerializer writes these member names as the element text. Renaming a member therefore
    /// changes the value sent.
    /// </summary>
    public enum tipoBuscaEmpresaEnum
    {
        CODIGO_SOC,
        CODIGO_CLIENTE,
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class identificacaoUsuarioWsVo
    {
        /// <summary>
        /// Order fixes each element's position in the sequence, so reordering these values changes
        /// the XML. A null string is left out of the message because IsNullable is not set.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string chaveAcesso { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string codigoEmpresaPrincipal { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public string codigoResponsavel { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
        public string codigoUsuario { get; set; }
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class eSocialIncluirRespostaWsVo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public identificacaoUsuarioWsVo identificacaoWsVo { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string codigoEmpresa { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public string descricaoRetorno { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
        public string idArquivo { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
        public string numeroRecibo { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
        public string status { get; set; }

        /// <summary>
        /// An enum cannot be null, so it always holds a value, and the next flag decides whether
        /// that value is sent.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
        public tipoBuscaEmpresaEnum tipoBuscaEmpresa { get; set; }

        /// <summary>
        /// Under the XmlSerializer "Specified" convention, tipoBuscaEmpresa is written only when
        /// this is true. Setting the enum alone sends nothing.
        /// </summary>
        [XmlIgnore]
        public bool tipoBuscaEmpresaSpecified { get; set; }
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class mensagemOperacaoDetalheWsVo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string codigo { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string mensagem { get; set; }
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class informacaoGeralWsVo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string codigoMensagem { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string mensagem { get; set; }

        /// <summary>
        /// The array is written as repeated sibling elements with no wrapper element. IsNullable
        /// writes null entries as nil elements. When the reply has no such elements, the array
        /// stays null.
        /// </summary>
        [XmlElement("mensagemOperacaoDetalheList", Form = XmlSchemaForm.Unqualified, IsNullable = true, Order = 2)]
        public mensagemOperacaoDetalheWsVo[] mensagemOperacaoDetalheList { get; set; }
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class eSocialIncluirRespostaRetornoWsVo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public informacaoGeralWsVo informacaoGeral { get; set; }
    }

    public partial class ESocialWsClient : ClientBase<ESocialWs>, ESocialWs
    {
        /// <summary>
        /// Address and binding are read from the named client endpoint in configuration.
        /// </summary>
        public ESocialWsClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Each call is one SOAP request over the ClientBase channel.
        /// </summary>
        public eSocialIncluirRespostaRetornoWsVo incluirRespostaEsocial(eSocialIncluirRespostaWsVo arg0) => Channel.incluirRespostaEsocial(arg0);
    }
}
