namespace UpdateService2 {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateProduct", Namespace="http://schemas.datacontract.org/2004/07/UpdateService")]
    public partial class UpdateProduct : object {
        
        private string NameField;
        
        private string VersionField;
        
        private string DownloadURLField;
        
        private System.Collections.Generic.List<UpdateService2.InfoURL> InfoURLsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DownloadURL {
            get {
                return this.DownloadURLField;
            }
            set {
                this.DownloadURLField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<UpdateService2.InfoURL> InfoURLs {
            get {
                return this.InfoURLsField;
            }
            set {
                this.InfoURLsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfoURL", Namespace="http://schemas.datacontract.org/2004/07/UpdateService")]
    public partial class InfoURL : object {
        
        private string LanguageField;
        
        private string URLField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Language {
            get {
                return this.LanguageField;
            }
            set {
                this.LanguageField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string URL {
            get {
                return this.URLField;
            }
            set {
                this.URLField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UpdateService2.UpdateService")]
    public interface UpdateService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateService/GetUpdate", ReplyAction="http://tempuri.org/UpdateService/GetUpdateResponse")]
        UpdateService2.UpdateProduct GetUpdate(string guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateService/GetUpdate", ReplyAction="http://tempuri.org/UpdateService/GetUpdateResponse")]
        System.Threading.Tasks.Task<UpdateService2.UpdateProduct> GetUpdateAsync(string guid);
    }
}
