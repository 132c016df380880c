namespace GalnoDor.CRService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DadosArquivos", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public class DadosArquivos : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DadosBase64ArquivoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EhDiretorioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HashArquivoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NomeArquivoDiretorioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RemoverArquivoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TamanhoArquivoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DadosBase64Arquivo {
            get {
                return this.DadosBase64ArquivoField;
            }
            set {
                if ((object.ReferenceEquals(this.DadosBase64ArquivoField, value) != true)) {
                    this.DadosBase64ArquivoField = value;
                    this.RaisePropertyChanged("DadosBase64Arquivo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EhDiretorio {
            get {
                return this.EhDiretorioField;
            }
            set {
                if ((this.EhDiretorioField.Equals(value) != true)) {
                    this.EhDiretorioField = value;
                    this.RaisePropertyChanged("EhDiretorio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HashArquivo {
            get {
                return this.HashArquivoField;
            }
            set {
                if ((object.ReferenceEquals(this.HashArquivoField, value) != true)) {
                    this.HashArquivoField = value;
                    this.RaisePropertyChanged("HashArquivo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomeArquivoDiretorio {
            get {
                return this.NomeArquivoDiretorioField;
            }
            set {
                if ((object.ReferenceEquals(this.NomeArquivoDiretorioField, value) != true)) {
                    this.NomeArquivoDiretorioField = value;
                    this.RaisePropertyChanged("NomeArquivoDiretorio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoverArquivo {
            get {
                return this.RemoverArquivoField;
            }
            set {
                if ((this.RemoverArquivoField.Equals(value) != true)) {
                    this.RemoverArquivoField = value;
                    this.RaisePropertyChanged("RemoverArquivo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TamanhoArquivo {
            get {
                return this.TamanhoArquivoField;
            }
            set {
                if ((this.TamanhoArquivoField.Equals(value) != true)) {
                    this.TamanhoArquivoField = value;
                    this.RaisePropertyChanged("TamanhoArquivo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FiltroHashArquivos", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public class FiltroHashArquivos : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string diretorioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string passwordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string usernameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string diretorio {
            get {
                return this.diretorioField;
            }
            set {
                if ((object.ReferenceEquals(this.diretorioField, value) != true)) {
                    this.diretorioField = value;
                    this.RaisePropertyChanged("diretorio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                if ((object.ReferenceEquals(this.passwordField, value) != true)) {
                    this.passwordField = value;
                    this.RaisePropertyChanged("password");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string username {
            get {
                return this.usernameField;
            }
            set {
                if ((object.ReferenceEquals(this.usernameField, value) != true)) {
                    this.usernameField = value;
                    this.RaisePropertyChanged("username");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DadosWSRadar", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public class DadosWSRadar : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BaseDadosRadarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PasswordRadarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlClienteRWField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UrlWSRadarField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsernameRadarField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseDadosRadar {
            get {
                return this.BaseDadosRadarField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseDadosRadarField, value) != true)) {
                    this.BaseDadosRadarField = value;
                    this.RaisePropertyChanged("BaseDadosRadar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordRadar {
            get {
                return this.PasswordRadarField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordRadarField, value) != true)) {
                    this.PasswordRadarField = value;
                    this.RaisePropertyChanged("PasswordRadar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrlClienteRW {
            get {
                return this.UrlClienteRWField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlClienteRWField, value) != true)) {
                    this.UrlClienteRWField = value;
                    this.RaisePropertyChanged("UrlClienteRW");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UrlWSRadar {
            get {
                return this.UrlWSRadarField;
            }
            set {
                if ((object.ReferenceEquals(this.UrlWSRadarField, value) != true)) {
                    this.UrlWSRadarField = value;
                    this.RaisePropertyChanged("UrlWSRadar");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UsernameRadar {
            get {
                return this.UsernameRadarField;
            }
            set {
                if ((object.ReferenceEquals(this.UsernameRadarField, value) != true)) {
                    this.UsernameRadarField = value;
                    this.RaisePropertyChanged("UsernameRadar");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CRService.ICRService")]
    public interface ICRService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/ValidaLogin", ReplyAction="http://tempuri.org/ICRService/ValidaLoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/ValidaLoginCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DadosValidacaoLogin ValidaLogin(string username, string password, bool crypto);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/GetRDPFile", ReplyAction="http://tempuri.org/ICRService/GetRDPFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/GetRDPFileCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        string GetRDPFile(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarArquivoRDP", ReplyAction="http://tempuri.org/ICRService/BuscarArquivoRDPResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarArquivoRDPCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DefinicaoAquivoRDP BuscarArquivoRDP(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarDefinicaoActiveX", ReplyAction="http://tempuri.org/ICRService/BuscarDefinicaoActiveXResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarDefinicaoActiveXCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DefinicaoActiveX BuscarDefinicaoActiveX(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarDadosUsuario", ReplyAction="http://tempuri.org/ICRService/BuscarDadosUsuarioResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarDadosUsuarioCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.Usuario BuscarDadosUsuario(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarDadosUsuarioSimplificado", ReplyAction="http://tempuri.org/ICRService/BuscarDadosUsuarioSimplificadoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarDadosUsuarioSimplificadoCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.Usuario BuscarDadosUsuarioSimplificado(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/SetSSOConfig", ReplyAction="http://tempuri.org/ICRService/SetSSOConfigResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/SetSSOConfigCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        bool SetSSOConfig(string sUsername, string sPassword, string sConfigApp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/SetConfiguracoesUsuario", ReplyAction="http://tempuri.org/ICRService/SetConfiguracoesUsuarioResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/SetConfiguracoesUsuarioCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        bool SetConfiguracoesUsuario(string sUsername, string sPassword, GalnoDor.CRService.DadosConfiguracaoUsuario config);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarDadosPainelUsuario", ReplyAction="http://tempuri.org/ICRService/BuscarDadosPainelUsuarioResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarDadosPainelUsuarioCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DadosPainelUsuario BuscarDadosPainelUsuario(string username);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarDadosVersaoClient", ReplyAction="http://tempuri.org/ICRService/BuscarDadosVersaoClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarDadosVersaoClientCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DadosVersaoClient BuscarDadosVersaoClient(GalnoDor.CRService.VersaoConsiderar versao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarVersaoServidor", ReplyAction="http://tempuri.org/ICRService/BuscarVersaoServidorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarVersaoServidorCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.VersaoData BuscarVersaoServidor();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/VerificaCompatibilidadeClient", ReplyAction="http://tempuri.org/ICRService/VerificaCompatibilidadeClientResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/VerificaCompatibilidadeClientCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.Compatibilidade VerificaCompatibilidadeClient(GalnoDor.CRService.Compatibilidade compatibilidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarImagemItem", ReplyAction="http://tempuri.org/ICRService/BuscarImagemItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarImagemItemCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        System.IO.Stream BuscarImagemItem(string usuario, GalnoDor.CRService.TipoImagem tipoImagem, string chaveImagem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/IniciarSessao", ReplyAction="http://tempuri.org/ICRService/IniciarSessaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/IniciarSessaoCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        bool IniciarSessao(string username, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/ManterSessao", ReplyAction="http://tempuri.org/ICRService/ManterSessaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/ManterSessaoCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        bool ManterSessao(string GUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/EncerrarSessao", ReplyAction="http://tempuri.org/ICRService/EncerrarSessaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/EncerrarSessaoCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        bool EncerrarSessao(string GUID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/EncerrarSessoes", ReplyAction="http://tempuri.org/ICRService/EncerrarSessoesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/EncerrarSessoesCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        string EncerrarSessoes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/GetPingTimeout", ReplyAction="http://tempuri.org/ICRService/GetPingTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/GetPingTimeoutCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        double GetPingTimeout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/Ping", ReplyAction="http://tempuri.org/ICRService/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/PingCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        string Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/UploadArquivos", ReplyAction="http://tempuri.org/ICRService/UploadArquivosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/UploadArquivosCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        void UploadArquivos(GalnoDor.CRService.FiltroArquivos filtros);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/DownloadArquivos", ReplyAction="http://tempuri.org/ICRService/DownloadArquivosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/DownloadArquivosCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DadosArquivos[] DownloadArquivos(GalnoDor.CRService.FiltroArquivos filtros);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/BuscarHashArquivos", ReplyAction="http://tempuri.org/ICRService/BuscarHashArquivosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/BuscarHashArquivosCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DadosArquivos[] BuscarHashArquivos(GalnoDor.CRService.FiltroHashArquivos filtros);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICRService/GetDadosWSRadar", ReplyAction="http://tempuri.org/ICRService/GetDadosWSRadarResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(GalnoDor.CRService.CRWCFFault), Action="http://tempuri.org/ICRService/GetDadosWSRadarCRWCFFaultFault", Name="CRWCFFault", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
        GalnoDor.CRService.DadosWSRadar GetDadosWSRadar(string username);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Modulo", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public enum Modulo {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DF = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CN = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ES = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FN = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FT = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EF = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CM = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OR = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GE = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CL = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CX = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EC = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AC = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PN = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CP = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FP = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IR = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IN = 17,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EX = 18,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PP = 19,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GD = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GC = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NF = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CF = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CQ = 24,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RH = 25,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CE = 26,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MM = 27,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RW = 28,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TipoImagem", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public enum TipoImagem {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Usuario = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Youtube = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VersaoConsiderar", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public enum VersaoConsiderar {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        x32 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        x64 = 1,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CRServiceClient : System.ServiceModel.ClientBase<GalnoDor.CRService.ICRService>, GalnoDor.CRService.ICRService {
        
        public CRServiceClient() {
        }
        
        public CRServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CRServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CRServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public CRServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GalnoDor.CRService.DadosValidacaoLogin ValidaLogin(string username, string password, bool crypto) {
            return base.Channel.ValidaLogin(username, password, crypto);
        }
        
        public string GetRDPFile(string username, string password) {
            return base.Channel.GetRDPFile(username, password);
        }
        
        public GalnoDor.CRService.DefinicaoAquivoRDP BuscarArquivoRDP(string username, string password) {
            return base.Channel.BuscarArquivoRDP(username, password);
        }
        
        public GalnoDor.CRService.DefinicaoActiveX BuscarDefinicaoActiveX(string username, string password) {
            return base.Channel.BuscarDefinicaoActiveX(username, password);
        }
        
        public GalnoDor.CRService.Usuario BuscarDadosUsuario(string username) {
            return base.Channel.BuscarDadosUsuario(username);
        }
        
        public GalnoDor.CRService.Usuario BuscarDadosUsuarioSimplificado(string username) {
            return base.Channel.BuscarDadosUsuarioSimplificado(username);
        }
        
        public bool SetSSOConfig(string sUsername, string sPassword, string sConfigApp) {
            return base.Channel.SetSSOConfig(sUsername, sPassword, sConfigApp);
        }
        
        public bool SetConfiguracoesUsuario(string sUsername, string sPassword, GalnoDor.CRService.DadosConfiguracaoUsuario config) {
            return base.Channel.SetConfiguracoesUsuario(sUsername, sPassword, config);
        }
        
        public GalnoDor.CRService.DadosPainelUsuario BuscarDadosPainelUsuario(string username) {
            return base.Channel.BuscarDadosPainelUsuario(username);
        }
        
        public GalnoDor.CRService.DadosVersaoClient BuscarDadosVersaoClient(GalnoDor.CRService.VersaoConsiderar versao) {
            return base.Channel.BuscarDadosVersaoClient(versao);
        }
        
        public GalnoDor.CRService.VersaoData BuscarVersaoServidor() {
            return base.Channel.BuscarVersaoServidor();
        }
        
        public GalnoDor.CRService.Compatibilidade VerificaCompatibilidadeClient(GalnoDor.CRService.Compatibilidade compatibilidade) {
            return base.Channel.VerificaCompatibilidadeClient(compatibilidade);
        }
        
        public System.IO.Stream BuscarImagemItem(string usuario, GalnoDor.CRService.TipoImagem tipoImagem, string chaveImagem) {
            return base.Channel.BuscarImagemItem(usuario, tipoImagem, chaveImagem);
        }
        
        public bool IniciarSessao(string username, string password) {
            return base.Channel.IniciarSessao(username, password);
        }
        
        public bool ManterSessao(string GUID) {
            return base.Channel.ManterSessao(GUID);
        }
        
        public bool EncerrarSessao(string GUID) {
            return base.Channel.EncerrarSessao(GUID);
        }
        
        public string EncerrarSessoes() {
            return base.Channel.EncerrarSessoes();
        }
        
        public double GetPingTimeout() {
            return base.Channel.GetPingTimeout();
        }
        
        public string Ping() {
            return base.Channel.Ping();
        }
        
        public void UploadArquivos(GalnoDor.CRService.FiltroArquivos filtros) {
            base.Channel.UploadArquivos(filtros);
        }
        
        public GalnoDor.CRService.DadosArquivos[] DownloadArquivos(GalnoDor.CRService.FiltroArquivos filtros) {
            return base.Channel.DownloadArquivos(filtros);
        }
        
        public GalnoDor.CRService.DadosArquivos[] BuscarHashArquivos(GalnoDor.CRService.FiltroHashArquivos filtros) {
            return base.Channel.BuscarHashArquivos(filtros);
        }
        
        public GalnoDor.CRService.DadosWSRadar GetDadosWSRadar(string username) {
            return base.Channel.GetDadosWSRadar(username);
        }
    }
}
