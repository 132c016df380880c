namespace GalnoDor.CRService {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DefinicaoActiveX", Namespace="http://schemas.datacontract.org/2004/07/WcfServiceCR")]
    public partial class DefinicaoActiveX : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DomainField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FullDomainField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GatewayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GatewayAlternativoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint GatewayCredsSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint GatewayProfileUsageMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private uint GatewayUsageMethoddField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LoadBalanceInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RedirectClipboardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RedirectDevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RedirectDirectXField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RedirectDrivesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RedirectPOSDevicesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RedirectPortsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RedirectPrintersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteAppNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteAppPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteAppProgramField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemoteAppWorkFolderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RemoteProgramModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SmartSizingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseMultiMonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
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
        public string Domain {
            get {
                return this.DomainField;
            }
            set {
                if ((object.ReferenceEquals(this.DomainField, value) != true)) {
                    this.DomainField = value;
                    this.RaisePropertyChanged("Domain");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullDomain {
            get {
                return this.FullDomainField;
            }
            set {
                if ((object.ReferenceEquals(this.FullDomainField, value) != true)) {
                    this.FullDomainField = value;
                    this.RaisePropertyChanged("FullDomain");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Gateway {
            get {
                return this.GatewayField;
            }
            set {
                if ((object.ReferenceEquals(this.GatewayField, value) != true)) {
                    this.GatewayField = value;
                    this.RaisePropertyChanged("Gateway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GatewayAlternativo {
            get {
                return this.GatewayAlternativoField;
            }
            set {
                if ((object.ReferenceEquals(this.GatewayAlternativoField, value) != true)) {
                    this.GatewayAlternativoField = value;
                    this.RaisePropertyChanged("GatewayAlternativo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint GatewayCredsSource {
            get {
                return this.GatewayCredsSourceField;
            }
            set {
                if ((this.GatewayCredsSourceField.Equals(value) != true)) {
                    this.GatewayCredsSourceField = value;
                    this.RaisePropertyChanged("GatewayCredsSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint GatewayProfileUsageMethod {
            get {
                return this.GatewayProfileUsageMethodField;
            }
            set {
                if ((this.GatewayProfileUsageMethodField.Equals(value) != true)) {
                    this.GatewayProfileUsageMethodField = value;
                    this.RaisePropertyChanged("GatewayProfileUsageMethod");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint GatewayUsageMethodd {
            get {
                return this.GatewayUsageMethoddField;
            }
            set {
                if ((this.GatewayUsageMethoddField.Equals(value) != true)) {
                    this.GatewayUsageMethoddField = value;
                    this.RaisePropertyChanged("GatewayUsageMethodd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoadBalanceInfo {
            get {
                return this.LoadBalanceInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.LoadBalanceInfoField, value) != true)) {
                    this.LoadBalanceInfoField = value;
                    this.RaisePropertyChanged("LoadBalanceInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectClipboard {
            get {
                return this.RedirectClipboardField;
            }
            set {
                if ((this.RedirectClipboardField.Equals(value) != true)) {
                    this.RedirectClipboardField = value;
                    this.RaisePropertyChanged("RedirectClipboard");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectDevices {
            get {
                return this.RedirectDevicesField;
            }
            set {
                if ((this.RedirectDevicesField.Equals(value) != true)) {
                    this.RedirectDevicesField = value;
                    this.RaisePropertyChanged("RedirectDevices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectDirectX {
            get {
                return this.RedirectDirectXField;
            }
            set {
                if ((this.RedirectDirectXField.Equals(value) != true)) {
                    this.RedirectDirectXField = value;
                    this.RaisePropertyChanged("RedirectDirectX");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectDrives {
            get {
                return this.RedirectDrivesField;
            }
            set {
                if ((this.RedirectDrivesField.Equals(value) != true)) {
                    this.RedirectDrivesField = value;
                    this.RaisePropertyChanged("RedirectDrives");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectPOSDevices {
            get {
                return this.RedirectPOSDevicesField;
            }
            set {
                if ((this.RedirectPOSDevicesField.Equals(value) != true)) {
                    this.RedirectPOSDevicesField = value;
                    this.RaisePropertyChanged("RedirectPOSDevices");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectPorts {
            get {
                return this.RedirectPortsField;
            }
            set {
                if ((this.RedirectPortsField.Equals(value) != true)) {
                    this.RedirectPortsField = value;
                    this.RaisePropertyChanged("RedirectPorts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectPrinters {
            get {
                return this.RedirectPrintersField;
            }
            set {
                if ((this.RedirectPrintersField.Equals(value) != true)) {
                    this.RedirectPrintersField = value;
                    this.RaisePropertyChanged("RedirectPrinters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteAppName {
            get {
                return this.RemoteAppNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteAppNameField, value) != true)) {
                    this.RemoteAppNameField = value;
                    this.RaisePropertyChanged("RemoteAppName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteAppPath {
            get {
                return this.RemoteAppPathField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteAppPathField, value) != true)) {
                    this.RemoteAppPathField = value;
                    this.RaisePropertyChanged("RemoteAppPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteAppProgram {
            get {
                return this.RemoteAppProgramField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteAppProgramField, value) != true)) {
                    this.RemoteAppProgramField = value;
                    this.RaisePropertyChanged("RemoteAppProgram");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RemoteAppWorkFolder {
            get {
                return this.RemoteAppWorkFolderField;
            }
            set {
                if ((object.ReferenceEquals(this.RemoteAppWorkFolderField, value) != true)) {
                    this.RemoteAppWorkFolderField = value;
                    this.RaisePropertyChanged("RemoteAppWorkFolder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RemoteProgramMode {
            get {
                return this.RemoteProgramModeField;
            }
            set {
                if ((this.RemoteProgramModeField.Equals(value) != true)) {
                    this.RemoteProgramModeField = value;
                    this.RaisePropertyChanged("RemoteProgramMode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Server {
            get {
                return this.ServerField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerField, value) != true)) {
                    this.ServerField = value;
                    this.RaisePropertyChanged("Server");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SmartSizing {
            get {
                return this.SmartSizingField;
            }
            set {
                if ((this.SmartSizingField.Equals(value) != true)) {
                    this.SmartSizingField = value;
                    this.RaisePropertyChanged("SmartSizing");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseMultiMon {
            get {
                return this.UseMultiMonField;
            }
            set {
                if ((this.UseMultiMonField.Equals(value) != true)) {
                    this.UseMultiMonField = value;
                    this.RaisePropertyChanged("UseMultiMon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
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
