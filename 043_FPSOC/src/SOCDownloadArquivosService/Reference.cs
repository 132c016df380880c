// Proxy of the SOC web service DownloadArquivosWs (XmlSerializer style), written from the calls.
namespace FPSOC.SOCDownloadArquivosService
{
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// ConfigurationName is the contract name that a client endpoint entry in the configuration
    /// must use.
    /// </summary>
    [ServiceContract(Namespace = "http://services.soc.age.com/", ConfigurationName = "SOCDownloadArquivosService.DownloadArquivosWs")]
    public interface DownloadArquivosWs
    {
        /// <summary>
        /// XmlSerializer is used instead of the data contract serializer, with faults supported.
        /// The reply element is named return and is not namespace-qualified.
        /// </summary>
        [OperationContract(Action = "", ReplyAction = "*")]
        [XmlSerializerFormat(SupportFaults = true)]
        [return: MessageParameter(Name = "return")]
        [return: XmlElement(Form = XmlSchemaForm.Unqualified)]
        downloadArquivosWsRetornoVo downloadArquivosEsocial([XmlElement(Form = XmlSchemaForm.Unqualified)] downloadArquivosEsocialWsVo arg0);
    }

    /// <summary>
    /// Enum member names are serialized as written, so they must match the service's text exactly.
    /// This holds for all three enums.
    /// </summary>
    public enum ambienteEsocialEnum
    {
        PRODUCAO,
        PRE_PRODUCAO,
    }

    public enum tipoBuscaEmpresaEnum
    {
        CODIGO_SOC,
        CODIGO_CLIENTE,
    }

    public enum tipoEventoEsocialEnum
    {
        S2210,
        S2220,
        S2230,
        S2240,
        S3000,
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class identificacaoUsuarioWsVo
    {
        /// <summary>
        /// Order fixes the sequence of child elements in the XML; every member of these types sets
        /// it.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public string codigoEmpresaPrincipal { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public string codigoResponsavel { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public string codigoUsuario { get; set; }
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class downloadArquivosEsocialWsVo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public identificacaoUsuarioWsVo identificacaoWsVo { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 1)]
        public ambienteEsocialEnum ambienteEsocial { get; set; }

        /// <summary>
        /// Follows XmlSerializer's Specified pattern: ambienteEsocial is written only when this is
        /// true, so leaving it false omits the element even when a value is set.
        /// </summary>
        [XmlIgnore]
        public bool ambienteEsocialSpecified { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 2)]
        public string codigoEmpresa { get; set; }

        /// <summary>
        /// Dates travel as strings, so their format is left to the caller.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 3)]
        public string dataFim { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 4)]
        public string dataInicio { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 5)]
        public tipoBuscaEmpresaEnum tipoBuscaEmpresa { get; set; }

        /// <summary>
        /// Same pattern: tipoBuscaEmpresa is written only when this is true.
        /// </summary>
        [XmlIgnore]
        public bool tipoBuscaEmpresaSpecified { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 6)]
        public tipoEventoEsocialEnum tipoEvento { get; set; }

        /// <summary>
        /// Same pattern: tipoEvento is written only when this is true.
        /// </summary>
        [XmlIgnore]
        public bool tipoEventoSpecified { get; set; }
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
        /// Each array entry becomes a repeated element with this name, with no wrapping element.
        /// </summary>
        [XmlElement("mensagemOperacaoDetalheList", Form = XmlSchemaForm.Unqualified, IsNullable = true, Order = 2)]
        public mensagemOperacaoDetalheWsVo[] mensagemOperacaoDetalheList { get; set; }
    }

    [XmlType(Namespace = "http://services.soc.age.com/")]
    public partial class downloadArquivosWsRetornoVo
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified, Order = 0)]
        public informacaoGeralWsVo informacaoGeral { get; set; }

        /// <summary>
        /// The file travels as base64 text in the XML and is decoded into this array.
        /// </summary>
        [XmlElement(Form = XmlSchemaForm.Unqualified, DataType = "base64Binary", Order = 1)]
        public byte[] bytesArquivo { get; set; }
    }

    public partial class DownloadArquivosWsClient : ClientBase<DownloadArquivosWs>, DownloadArquivosWs
    {
        /// <summary>
        /// The endpoint address and binding come from the configuration entry with this name.
        /// </summary>
        public DownloadArquivosWsClient(string endpointConfigurationName) : base(endpointConfigurationName)
        {
        }

        /// <summary>
        /// Forwards the call to the channel that ClientBase creates for the contract.
        /// </summary>
        public downloadArquivosWsRetornoVo downloadArquivosEsocial(downloadArquivosEsocialWsVo arg0) => Channel.downloadArquivosEsocial(arg0);
    }
}
