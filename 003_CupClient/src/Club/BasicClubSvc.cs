namespace CupClient.Club {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteClubResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteClubResponse : CupClient.Club.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetClubsResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetClubsResponse : CupClient.Club.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.Club> ClubsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.Club> Clubs {
            get {
                return this.ClubsField;
            }
            set {
                this.ClubsField = value;
            }
        }
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CreateClubResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateClubResponse : CupClient.Club.ResponseBase {
        
        private CupObjects.Club ClubField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Club Club {
            get {
                return this.ClubField;
            }
            set {
                this.ClubField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateClubResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateClubResponse : CupClient.Club.ResponseBase {
        
        private CupObjects.Club ClubField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Club Club {
            get {
                return this.ClubField;
            }
            set {
                this.ClubField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetClubsRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetClubsRequest {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetClubRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetClubRequest {
        
        private string SessionIDField;
        
        private int ClubIDField;
        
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
        public int ClubID {
            get {
                return this.ClubIDField;
            }
            set {
                this.ClubIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetClubResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetClubResponse : CupClient.Club.ResponseBase {
        
        private CupObjects.Club ClubField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Club Club {
            get {
                return this.ClubField;
            }
            set {
                this.ClubField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateClubRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateClubRequest {
        
        private string SessionIDField;
        
        private CupObjects.Club ClubField;
        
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
        public CupObjects.Club Club {
            get {
                return this.ClubField;
            }
            set {
                this.ClubField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateClubRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateClubRequest {
        
        private string SessionIDField;
        
        private CupObjects.Club ClubField;
        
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
        public CupObjects.Club Club {
            get {
                return this.ClubField;
            }
            set {
                this.ClubField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteClubRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteClubRequest {
        
        private string SessionIDField;
        
        private int ClubIDField;
        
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
        public int ClubID {
            get {
                return this.ClubIDField;
            }
            set {
                this.ClubIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddClubMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class AddClubMemberRequest {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="AddClubMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class AddClubMemberResponse : CupClient.Club.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveClubMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class RemoveClubMemberRequest {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="RemoveClubMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class RemoveClubMemberResponse : CupClient.Club.ResponseBase {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.Club.IClubSvc")]
    public interface IClubSvc {
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/GetClubs", ReplyAction="http://tempuri.org/IClubSvc/GetClubsResponse")]
        GetClubsResponse GetClubs(GetClubsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/GetClubs", ReplyAction="http://tempuri.org/IClubSvc/GetClubsResponse")]
        System.Threading.Tasks.Task<GetClubsResponse> GetClubsAsync(GetClubsRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/GetClub", ReplyAction="http://tempuri.org/IClubSvc/GetClubResponse")]
        GetClubResponse GetClub(GetClubRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/GetClub", ReplyAction="http://tempuri.org/IClubSvc/GetClubResponse")]
        System.Threading.Tasks.Task<GetClubResponse> GetClubAsync(GetClubRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/CreateClub", ReplyAction="http://tempuri.org/IClubSvc/CreateClubResponse")]
        CreateClubResponse CreateClub(CreateClubRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/CreateClub", ReplyAction="http://tempuri.org/IClubSvc/CreateClubResponse")]
        System.Threading.Tasks.Task<CreateClubResponse> CreateClubAsync(CreateClubRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/UpdateClub", ReplyAction="http://tempuri.org/IClubSvc/UpdateClubResponse")]
        UpdateClubResponse UpdateClub(UpdateClubRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/UpdateClub", ReplyAction="http://tempuri.org/IClubSvc/UpdateClubResponse")]
        System.Threading.Tasks.Task<UpdateClubResponse> UpdateClubAsync(UpdateClubRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/DeleteClub", ReplyAction="http://tempuri.org/IClubSvc/DeleteClubResponse")]
        DeleteClubResponse DeleteClub(DeleteClubRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/DeleteClub", ReplyAction="http://tempuri.org/IClubSvc/DeleteClubResponse")]
        System.Threading.Tasks.Task<DeleteClubResponse> DeleteClubAsync(DeleteClubRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/AddMember", ReplyAction="http://tempuri.org/IClubSvc/AddMemberResponse")]
        AddClubMemberResponse AddMember(AddClubMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/AddMember", ReplyAction="http://tempuri.org/IClubSvc/AddMemberResponse")]
        System.Threading.Tasks.Task<AddClubMemberResponse> AddMemberAsync(AddClubMemberRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/RemoveMember", ReplyAction="http://tempuri.org/IClubSvc/RemoveMemberResponse")]
        RemoveClubMemberResponse RemoveMember(RemoveClubMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClubSvc/RemoveMember", ReplyAction="http://tempuri.org/IClubSvc/RemoveMemberResponse")]
        System.Threading.Tasks.Task<RemoveClubMemberResponse> RemoveMemberAsync(RemoveClubMemberRequest req);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public partial class ClubSvcClient : System.ServiceModel.ClientBase<CupClient.Club.IClubSvc>, CupClient.Club.IClubSvc {
        
        /// <summary>
        /// Implementieren Sie diese Teilmethode, um die Standardkonfiguration des Endpunkts zu ändern.
        /// </summary>
        /// <param name="serviceEndpoint">Der zu konfigurierende Endpunkt.</param>
        /// <param name="clientCredentials">Die Clientanmeldeinformationen.</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public ClubSvcClient(ClubSvcClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ClubSvcClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public GetClubsResponse GetClubs(GetClubsRequest req) {
            return base.Channel.GetClubs(req);
        }
        
        public System.Threading.Tasks.Task<GetClubsResponse> GetClubsAsync(GetClubsRequest req) {
            return base.Channel.GetClubsAsync(req);
        }
        
        public GetClubResponse GetClub(GetClubRequest req) {
            return base.Channel.GetClub(req);
        }
        
        public System.Threading.Tasks.Task<GetClubResponse> GetClubAsync(GetClubRequest req) {
            return base.Channel.GetClubAsync(req);
        }
        
        public CreateClubResponse CreateClub(CreateClubRequest req) {
            return base.Channel.CreateClub(req);
        }
        
        public System.Threading.Tasks.Task<CreateClubResponse> CreateClubAsync(CreateClubRequest req) {
            return base.Channel.CreateClubAsync(req);
        }
        
        public UpdateClubResponse UpdateClub(UpdateClubRequest req) {
            return base.Channel.UpdateClub(req);
        }
        
        public System.Threading.Tasks.Task<UpdateClubResponse> UpdateClubAsync(UpdateClubRequest req) {
            return base.Channel.UpdateClubAsync(req);
        }
        
        public DeleteClubResponse DeleteClub(DeleteClubRequest req) {
            return base.Channel.DeleteClub(req);
        }
        
        public System.Threading.Tasks.Task<DeleteClubResponse> DeleteClubAsync(DeleteClubRequest req) {
            return base.Channel.DeleteClubAsync(req);
        }
        
        public AddClubMemberResponse AddMember(AddClubMemberRequest req) {
            return base.Channel.AddMember(req);
        }
        
        public System.Threading.Tasks.Task<AddClubMemberResponse> AddMemberAsync(AddClubMemberRequest req) {
            return base.Channel.AddMemberAsync(req);
        }
        
        public RemoveClubMemberResponse RemoveMember(RemoveClubMemberRequest req) {
            return base.Channel.RemoveMember(req);
        }
        
        public System.Threading.Tasks.Task<RemoveClubMemberResponse> RemoveMemberAsync(RemoveClubMemberRequest req) {
            return base.Channel.RemoveMemberAsync(req);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(ClubSvcClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == ClubSvcClient.EndpointConfiguration.BasicHttpBinding_IClubSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == ClubSvcClient.EndpointConfiguration.BasicHttpsBinding_IClubSvc)) {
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
            
            BasicHttpBinding_IClubSvc,
            
            BasicHttpsBinding_IClubSvc,
        }
    }
}
