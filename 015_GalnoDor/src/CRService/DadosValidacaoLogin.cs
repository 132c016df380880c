namespace GalnoDor.CRService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DadosValidacaoLogin", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public partial class DadosValidacaoLogin : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoginDisponivelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LoginValidoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsuarioIsAtivoField;
        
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
        public bool LoginDisponivel {
            get {
                return this.LoginDisponivelField;
            }
            set {
                if ((this.LoginDisponivelField.Equals(value) != true)) {
                    this.LoginDisponivelField = value;
                    this.RaisePropertyChanged("LoginDisponivel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoginValido {
            get {
                return this.LoginValidoField;
            }
            set {
                if ((this.LoginValidoField.Equals(value) != true)) {
                    this.LoginValidoField = value;
                    this.RaisePropertyChanged("LoginValido");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsuarioIsAtivo {
            get {
                return this.UsuarioIsAtivoField;
            }
            set {
                if ((this.UsuarioIsAtivoField.Equals(value) != true)) {
                    this.UsuarioIsAtivoField = value;
                    this.RaisePropertyChanged("UsuarioIsAtivo");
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
}
