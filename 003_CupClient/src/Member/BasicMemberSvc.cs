namespace CupClient.Member {
    using System.Runtime.Serialization;
    using System;
    
    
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
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class LoginMemberRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class LoginMemberResponse : CupClient.Member.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoutMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class LogoutMemberRequest {
        
        private string SessionIDField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionID {
            get {
                return this.SessionIDField;
            }
            set {
                this.SessionIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoutMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class LogoutMemberResponse : CupClient.Member.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMembersRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetMembersRequest {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMembersResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetMembersResponse : CupClient.Member.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.Member> MembersField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.Member> Members {
            get {
                return this.MembersField;
            }
            set {
                this.MembersField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetMemberRequest {
        
        private string SessionIDField;
        
        private int MemberIDField;
        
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
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetMemberResponse : CupClient.Member.ResponseBase {
        
        private CupObjects.Member MemberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Member Member {
            get {
                return this.MemberField;
            }
            set {
                this.MemberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateMemberRequest {
        
        private string SessionIDField;
        
        private CupObjects.Member MemberField;
        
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
        public CupObjects.Member Member {
            get {
                return this.MemberField;
            }
            set {
                this.MemberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateMemberResponse : CupClient.Member.ResponseBase {
        
        private CupObjects.Member MemberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Member Member {
            get {
                return this.MemberField;
            }
            set {
                this.MemberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateMemberRequest {
        
        private string SessionIDField;
        
        private CupObjects.Member MemberField;
        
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
        public CupObjects.Member Member {
            get {
                return this.MemberField;
            }
            set {
                this.MemberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateMemberResponse : CupClient.Member.ResponseBase {
        
        private CupObjects.Member MemberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Member Member {
            get {
                return this.MemberField;
            }
            set {
                this.MemberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteMemberRequest {
        
        private string SessionIDField;
        
        private int MemberIDField;
        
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
        public int MemberID {
            get {
                return this.MemberIDField;
            }
            set {
                this.MemberIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteMemberResponse : CupClient.Member.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public partial class MemberSvcClient : System.ServiceModel.ClientBase<CupClient.Member.IMemberSvc>, CupClient.Member.IMemberSvc {
        
        /// <summary>
        /// Implementieren Sie diese Teilmethode, um die Standardkonfiguration des Endpunkts zu ändern.
        /// </summary>
        /// <param name="serviceEndpoint">Der zu konfigurierende Endpunkt.</param>
        /// <param name="clientCredentials">Die Clientanmeldeinformationen.</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public MemberSvcClient(MemberSvcClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(MemberSvcClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public LoginMemberResponse LoginMember(LoginMemberRequest request) {
            return base.Channel.LoginMember(request);
        }
        
        public System.Threading.Tasks.Task<LoginMemberResponse> LoginMemberAsync(LoginMemberRequest request) {
            return base.Channel.LoginMemberAsync(request);
        }
        
        public LogoutMemberResponse LogoutMember(LogoutMemberRequest request) {
            return base.Channel.LogoutMember(request);
        }
        
        public System.Threading.Tasks.Task<LogoutMemberResponse> LogoutMemberAsync(LogoutMemberRequest request) {
            return base.Channel.LogoutMemberAsync(request);
        }
        
        public GetMembersResponse GetMembers(GetMembersRequest req) {
            return base.Channel.GetMembers(req);
        }
        
        public System.Threading.Tasks.Task<GetMembersResponse> GetMembersAsync(GetMembersRequest req) {
            return base.Channel.GetMembersAsync(req);
        }
        
        public GetMemberResponse GetMember(GetMemberRequest req) {
            return base.Channel.GetMember(req);
        }
        
        public System.Threading.Tasks.Task<GetMemberResponse> GetMemberAsync(GetMemberRequest req) {
            return base.Channel.GetMemberAsync(req);
        }
        
        public CreateMemberResponse CreateMember(CreateMemberRequest req) {
            return base.Channel.CreateMember(req);
        }
        
        public System.Threading.Tasks.Task<CreateMemberResponse> CreateMemberAsync(CreateMemberRequest req) {
            return base.Channel.CreateMemberAsync(req);
        }
        
        public UpdateMemberResponse UpdateMember(UpdateMemberRequest req) {
            return base.Channel.UpdateMember(req);
        }
        
        public System.Threading.Tasks.Task<UpdateMemberResponse> UpdateMemberAsync(UpdateMemberRequest req) {
            return base.Channel.UpdateMemberAsync(req);
        }
        
        public DeleteMemberResponse DeleteMember(DeleteMemberRequest req) {
            return base.Channel.DeleteMember(req);
        }
        
        public System.Threading.Tasks.Task<DeleteMemberResponse> DeleteMemberAsync(DeleteMemberRequest req) {
            return base.Channel.DeleteMemberAsync(req);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(MemberSvcClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == MemberSvcClient.EndpointConfiguration.BasicHttpBinding_IMemberSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == MemberSvcClient.EndpointConfiguration.BasicHttpsBinding_IMemberSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IMemberSvc,
            
            BasicHttpsBinding_IMemberSvc,
        }
    }
}
