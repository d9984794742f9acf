namespace CupClient.AgeClass {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateAgeClassResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateAgeClassResponse : CupClient.AgeClass.ResponseBase {
        
        private CupObjects.AgeClass AgeClassField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.AgeClass AgeClass {
            get {
                return this.AgeClassField;
            }
            set {
                this.AgeClassField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteAgeClassResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteAgeClassResponse : CupClient.AgeClass.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgeClassesResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetAgeClassesResponse : CupClient.AgeClass.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.AgeClass> AgeClassesField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.AgeClass> AgeClasses {
            get {
                return this.AgeClassesField;
            }
            set {
                this.AgeClassesField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResponseBase", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class ResponseBase {
        
        private string ErrorMessageField;
        
        private int ResultField;
        
        private string StackTraceField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                this.ErrorMessageField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string StackTrace {
            get {
                return this.StackTraceField;
            }
            set {
                this.StackTraceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgeClassesRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetAgeClassesRequest {
        
        private string SessionIDField;
        
        private System.Nullable<System.DateTime> ChangedAfterField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ChangedAfter {
            get {
                return this.ChangedAfterField;
            }
            set {
                this.ChangedAfterField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgeClassRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetAgeClassRequest {
        
        private string SessionIDField;
        
        private int AgeClassIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AgeClassID {
            get {
                return this.AgeClassIDField;
            }
            set {
                this.AgeClassIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetAgeClassResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetAgeClassResponse : CupClient.AgeClass.ResponseBase {
        
        private CupObjects.AgeClass AgeClassField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.AgeClass AgeClass {
            get {
                return this.AgeClassField;
            }
            set {
                this.AgeClassField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateAgeClassRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateAgeClassRequest {
        
        private string SessionIDField;
        
        private CupObjects.AgeClass AgeClassField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.AgeClass AgeClass {
            get {
                return this.AgeClassField;
            }
            set {
                this.AgeClassField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateAgeClassResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateAgeClassResponse : CupClient.AgeClass.ResponseBase {
        
        private CupObjects.AgeClass AgeClassField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.AgeClass AgeClass {
            get {
                return this.AgeClassField;
            }
            set {
                this.AgeClassField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateAgeClassRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateAgeClassRequest {
        
        private string SessionIDField;
        
        private CupObjects.AgeClass AgeClassField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.AgeClass AgeClass {
            get {
                return this.AgeClassField;
            }
            set {
                this.AgeClassField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteAgeClassRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteAgeClassRequest {
        
        private string SessionIDField;
        
        private int AgeClassIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AgeClassID {
            get {
                return this.AgeClassIDField;
            }
            set {
                this.AgeClassIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.AgeClass.IAgeClassSvc")]
    public interface IAgeClassSvc {
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/GetAgeClasses", ReplyAction="http://tempuri.org/IAgeClassSvc/GetAgeClassesResponse")]
        GetAgeClassesResponse GetAgeClasses(GetAgeClassesRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/GetAgeClasses", ReplyAction="http://tempuri.org/IAgeClassSvc/GetAgeClassesResponse")]
        System.Threading.Tasks.Task<GetAgeClassesResponse> GetAgeClassesAsync(GetAgeClassesRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/GetAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/GetAgeClassResponse")]
        GetAgeClassResponse GetAgeClass(GetAgeClassRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/GetAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/GetAgeClassResponse")]
        System.Threading.Tasks.Task<GetAgeClassResponse> GetAgeClassAsync(GetAgeClassRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/CreateAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/CreateAgeClassResponse")]
        CreateAgeClassResponse CreateAgeClass(CreateAgeClassRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/CreateAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/CreateAgeClassResponse")]
        System.Threading.Tasks.Task<CreateAgeClassResponse> CreateAgeClassAsync(CreateAgeClassRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/UpdateAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/UpdateAgeClassResponse")]
        UpdateAgeClassResponse UpdateAgeClass(UpdateAgeClassRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/UpdateAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/UpdateAgeClassResponse")]
        System.Threading.Tasks.Task<UpdateAgeClassResponse> UpdateAgeClassAsync(UpdateAgeClassRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/DeleteAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/DeleteAgeClassResponse")]
        DeleteAgeClassResponse DeleteAgeClass(DeleteAgeClassRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAgeClassSvc/DeleteAgeClass", ReplyAction="http://tempuri.org/IAgeClassSvc/DeleteAgeClassResponse")]
        System.Threading.Tasks.Task<DeleteAgeClassResponse> DeleteAgeClassAsync(DeleteAgeClassRequest req);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public interface IAgeClassSvcChannel : CupClient.AgeClass.IAgeClassSvc, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public partial class AgeClassSvcClient : System.ServiceModel.ClientBase<CupClient.AgeClass.IAgeClassSvc>, CupClient.AgeClass.IAgeClassSvc {
        
        /// <summary>
        /// Implementieren Sie diese Teilmethode, um die Standardkonfiguration des Endpunkts zu ändern.
        /// </summary>
        /// <param name="serviceEndpoint">Der zu konfigurierende Endpunkt.</param>
        /// <param name="clientCredentials">Die Clientanmeldeinformationen.</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public AgeClassSvcClient(AgeClassSvcClient.EndpointConfiguration endpointConfiguration) : 
                base(AgeClassSvcClient.GetBindingForEndpoint(endpointConfiguration), AgeClassSvcClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public AgeClassSvcClient(AgeClassSvcClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(AgeClassSvcClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public AgeClassSvcClient(AgeClassSvcClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(AgeClassSvcClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public AgeClassSvcClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public GetAgeClassesResponse GetAgeClasses(GetAgeClassesRequest req) {
            return base.Channel.GetAgeClasses(req);
        }
        
        public System.Threading.Tasks.Task<GetAgeClassesResponse> GetAgeClassesAsync(GetAgeClassesRequest req) {
            return base.Channel.GetAgeClassesAsync(req);
        }
        
        public GetAgeClassResponse GetAgeClass(GetAgeClassRequest req) {
            return base.Channel.GetAgeClass(req);
        }
        
        public System.Threading.Tasks.Task<GetAgeClassResponse> GetAgeClassAsync(GetAgeClassRequest req) {
            return base.Channel.GetAgeClassAsync(req);
        }
        
        public CreateAgeClassResponse CreateAgeClass(CreateAgeClassRequest req) {
            return base.Channel.CreateAgeClass(req);
        }
        
        public System.Threading.Tasks.Task<CreateAgeClassResponse> CreateAgeClassAsync(CreateAgeClassRequest req) {
            return base.Channel.CreateAgeClassAsync(req);
        }
        
        public UpdateAgeClassResponse UpdateAgeClass(UpdateAgeClassRequest req) {
            return base.Channel.UpdateAgeClass(req);
        }
        
        public System.Threading.Tasks.Task<UpdateAgeClassResponse> UpdateAgeClassAsync(UpdateAgeClassRequest req) {
            return base.Channel.UpdateAgeClassAsync(req);
        }
        
        public DeleteAgeClassResponse DeleteAgeClass(DeleteAgeClassRequest req) {
            return base.Channel.DeleteAgeClass(req);
        }
        
        public System.Threading.Tasks.Task<DeleteAgeClassResponse> DeleteAgeClassAsync(DeleteAgeClassRequest req) {
            return base.Channel.DeleteAgeClassAsync(req);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(AgeClassSvcClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == AgeClassSvcClient.EndpointConfiguration.BasicHttpBinding_IAgeClassSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == AgeClassSvcClient.EndpointConfiguration.BasicHttpsBinding_IAgeClassSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            if ((endpointConfiguration == AgeClassSvcClient.EndpointConfiguration.WSHttpBinding_IAgeClassSvc)) {
                System.ServiceModel.WSHttpBinding result = new System.ServiceModel.WSHttpBinding();
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.SecurityMode.Transport;
                result.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(AgeClassSvcClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == AgeClassSvcClient.EndpointConfiguration.BasicHttpBinding_IAgeClassSvc)) {
                return new System.ServiceModel.EndpointAddress("http://cup.host.example/AgeClassSvc/");
            }
            if ((endpointConfiguration == AgeClassSvcClient.EndpointConfiguration.BasicHttpsBinding_IAgeClassSvc)) {
                return new System.ServiceModel.EndpointAddress("https://cup.host.example/AgeClassSvc/");
            }
            if ((endpointConfiguration == AgeClassSvcClient.EndpointConfiguration.WSHttpBinding_IAgeClassSvc)) {
                return new System.ServiceModel.EndpointAddress("https://cup.host.example/AgeClassSvc/");
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IAgeClassSvc,
            
            BasicHttpsBinding_IAgeClassSvc,
            
            WSHttpBinding_IAgeClassSvc,
        }
    }
}
