namespace CupClient.Cup {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCupsRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCupsRequest {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCupsResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCupsResponse : CupClient.Cup.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.Cup> CupsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.Cup> Cups {
            get {
                return this.CupsField;
            }
            set {
                this.CupsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCupRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCupRequest {
        
        private string SessionIDField;
        
        private int CupIDField;
        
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
        public int CupID {
            get {
                return this.CupIDField;
            }
            set {
                this.CupIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCupResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCupResponse : CupClient.Cup.ResponseBase {
        
        private CupObjects.Cup CupField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Cup Cup {
            get {
                return this.CupField;
            }
            set {
                this.CupField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCupRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCupRequest {
        
        private string SessionIDField;
        
        private CupObjects.Cup CupField;
        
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
        public CupObjects.Cup Cup {
            get {
                return this.CupField;
            }
            set {
                this.CupField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCupResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCupResponse : CupClient.Cup.ResponseBase {
        
        private CupObjects.Cup CupField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Cup Cup {
            get {
                return this.CupField;
            }
            set {
                this.CupField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCupRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCupRequest {
        
        private string SessionIDField;
        
        private CupObjects.Cup CupField;
        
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
        public CupObjects.Cup Cup {
            get {
                return this.CupField;
            }
            set {
                this.CupField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCupResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCupResponse : CupClient.Cup.ResponseBase {
        
        private CupObjects.Cup CupField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Cup Cup {
            get {
                return this.CupField;
            }
            set {
                this.CupField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCupRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteCupRequest {
        
        private string SessionIDField;
        
        private int CupIDField;
        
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
        public int CupID {
            get {
                return this.CupIDField;
            }
            set {
                this.CupIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCupResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteCupResponse : CupClient.Cup.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class AddMemberRequest {
        
        private string SessionIDField;
        
        private CupObjects.CupMember MemberField;
        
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
        public CupObjects.CupMember Member {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AddMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class AddMemberResponse : CupClient.Cup.ResponseBase {
        
        private CupObjects.CupMember MemberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.CupMember Member {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class RemoveMemberRequest {
        
        private string SessionIDField;
        
        private int CupMemberIDField;
        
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
        public int CupMemberID {
            get {
                return this.CupMemberIDField;
            }
            set {
                this.CupMemberIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class RemoveMemberResponse : CupClient.Cup.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCupMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCupMemberRequest {
        
        private string SessionIDField;
        
        private CupObjects.CupMember MemberField;
        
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
        public CupObjects.CupMember Member {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCupMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCupMemberResponse : CupClient.Cup.ResponseBase {
        
        private CupObjects.CupMember MemberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.CupMember Member {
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
    public partial class CupSvcClient : System.ServiceModel.ClientBase<CupClient.Cup.ICupSvc>, CupClient.Cup.ICupSvc {
        
        /// <summary>
        /// Implementieren Sie diese Teilmethode, um die Standardkonfiguration des Endpunkts zu ändern.
        /// </summary>
        /// <param name="serviceEndpoint">Der zu konfigurierende Endpunkt.</param>
        /// <param name="clientCredentials">Die Clientanmeldeinformationen.</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public CupSvcClient(CupSvcClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(CupSvcClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public GetCupsResponse GetCups(GetCupsRequest req) {
            return base.Channel.GetCups(req);
        }
        
        public System.Threading.Tasks.Task<GetCupsResponse> GetCupsAsync(GetCupsRequest req) {
            return base.Channel.GetCupsAsync(req);
        }
        
        public GetCupResponse GetCup(GetCupRequest req) {
            return base.Channel.GetCup(req);
        }
        
        public System.Threading.Tasks.Task<GetCupResponse> GetCupAsync(GetCupRequest req) {
            return base.Channel.GetCupAsync(req);
        }
        
        public CreateCupResponse CreateCup(CreateCupRequest req) {
            return base.Channel.CreateCup(req);
        }
        
        public System.Threading.Tasks.Task<CreateCupResponse> CreateCupAsync(CreateCupRequest req) {
            return base.Channel.CreateCupAsync(req);
        }
        
        public UpdateCupResponse UpdateCup(UpdateCupRequest req) {
            return base.Channel.UpdateCup(req);
        }
        
        public System.Threading.Tasks.Task<UpdateCupResponse> UpdateCupAsync(UpdateCupRequest req) {
            return base.Channel.UpdateCupAsync(req);
        }
        
        public DeleteCupResponse DeleteCup(DeleteCupRequest req) {
            return base.Channel.DeleteCup(req);
        }
        
        public System.Threading.Tasks.Task<DeleteCupResponse> DeleteCupAsync(DeleteCupRequest req) {
            return base.Channel.DeleteCupAsync(req);
        }
        
        public AddMemberResponse AddMember(AddMemberRequest req) {
            return base.Channel.AddMember(req);
        }
        
        public System.Threading.Tasks.Task<AddMemberResponse> AddMemberAsync(AddMemberRequest req) {
            return base.Channel.AddMemberAsync(req);
        }
        
        public RemoveMemberResponse RemoveMember(RemoveMemberRequest req) {
            return base.Channel.RemoveMember(req);
        }
        
        public System.Threading.Tasks.Task<RemoveMemberResponse> RemoveMemberAsync(RemoveMemberRequest req) {
            return base.Channel.RemoveMemberAsync(req);
        }
        
        public UpdateCupMemberResponse UpdateMember(UpdateCupMemberRequest req) {
            return base.Channel.UpdateMember(req);
        }
        
        public System.Threading.Tasks.Task<UpdateCupMemberResponse> UpdateMemberAsync(UpdateCupMemberRequest req) {
            return base.Channel.UpdateMemberAsync(req);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(CupSvcClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == CupSvcClient.EndpointConfiguration.BasicHttpBinding_ICupSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == CupSvcClient.EndpointConfiguration.BasicHttpsBinding_ICupSvc)) {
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
            
            BasicHttpBinding_ICupSvc,
            
            BasicHttpsBinding_ICupSvc,
        }
    }
}
