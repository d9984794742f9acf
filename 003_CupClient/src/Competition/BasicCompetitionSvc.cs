namespace CupClient.Competition {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCompetitionResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteCompetitionResponse : CupClient.Competition.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionsResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionsResponse : CupClient.Competition.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.Competition> CompetitionsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.Competition> Competitions {
            get {
                return this.CompetitionsField;
            }
            set {
                this.CompetitionsField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionsByMemberResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionsByMemberResponse : CupClient.Competition.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.CompetitionMember> CompetitionsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.CompetitionMember> Competitions {
            get {
                return this.CompetitionsField;
            }
            set {
                this.CompetitionsField = value;
            }
        }
    }

    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="CreateCompetitionResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCompetitionResponse : CupClient.Competition.ResponseBase {
        
        private CupObjects.Competition CompetitionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Competition Competition {
            get {
                return this.CompetitionField;
            }
            set {
                this.CompetitionField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCompetitionResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCompetitionResponse : CupClient.Competition.ResponseBase {
        
        private CupObjects.Competition CompetitionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Competition Competition {
            get {
                return this.CompetitionField;
            }
            set {
                this.CompetitionField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionsRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionsRequest {
        
        private string SessionIDField;
        
        private int CupIDField;
        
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
        public int CupID {
            get {
                return this.CupIDField;
            }
            set {
                this.CupIDField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionsByMemberRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionsByMemberRequest {
        
        private string SessionIDField;
        
        private int CupIDField;
        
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
        public int CupID {
            get {
                return this.CupIDField;
            }
            set {
                this.CupIDField = value;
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionRequest {
        
        private string SessionIDField;
        
        private int CompetitionIDField;
        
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
        public int CompetitionID {
            get {
                return this.CompetitionIDField;
            }
            set {
                this.CompetitionIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionResponse : CupClient.Competition.ResponseBase {
        
        private CupObjects.Competition CompetitionField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.Competition Competition {
            get {
                return this.CompetitionField;
            }
            set {
                this.CompetitionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCompetitionRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCompetitionRequest {
        
        private string SessionIDField;
        
        private CupObjects.Competition CompetitionField;
        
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
        public CupObjects.Competition Competition {
            get {
                return this.CompetitionField;
            }
            set {
                this.CompetitionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCompetitionRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCompetitionRequest {
        
        private string SessionIDField;
        
        private CupObjects.Competition CompetitionField;
        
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
        public CupObjects.Competition Competition {
            get {
                return this.CompetitionField;
            }
            set {
                this.CompetitionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCompetitionRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteCompetitionRequest {
        
        private string SessionIDField;
        
        private int CompetitionIDField;
        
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
        public int CompetitionID {
            get {
                return this.CompetitionIDField;
            }
            set {
                this.CompetitionIDField = value;
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.Competition.ICompetitionSvc")]
    public interface ICompetitionSvc {
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/GetCompetitions", ReplyAction="http://tempuri.org/ICompetitionSvc/GetCompetitionsResponse")]
        GetCompetitionsResponse GetCompetitions(GetCompetitionsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/GetCompetitions", ReplyAction="http://tempuri.org/ICompetitionSvc/GetCompetitionsResponse")]
        System.Threading.Tasks.Task<GetCompetitionsResponse> GetCompetitionsAsync(GetCompetitionsRequest req);

        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/GetCompetitionsByMember", ReplyAction="http://tempuri.org/ICompetitionSvc/GetCompetitionsByMemberResponse")]
        GetCompetitionsByMemberResponse GetCompetitionsByMember(GetCompetitionsByMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/GetCompetitionsByMember", ReplyAction="http://tempuri.org/ICompetitionSvc/GetCompetitionsByMemberResponse")]
        System.Threading.Tasks.Task<GetCompetitionsByMemberResponse> GetCompetitionsByMemberAsync(GetCompetitionsByMemberRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/GetCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/GetCompetitionResponse")]
        GetCompetitionResponse GetCompetition(GetCompetitionRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/GetCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/GetCompetitionResponse")]
        System.Threading.Tasks.Task<GetCompetitionResponse> GetCompetitionAsync(GetCompetitionRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/CreateCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/CreateCompetitionResponse")]
        CreateCompetitionResponse CreateCompetition(CreateCompetitionRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/CreateCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/CreateCompetitionResponse")]
        System.Threading.Tasks.Task<CreateCompetitionResponse> CreateCompetitionAsync(CreateCompetitionRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/UpdateCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/UpdateCompetitionResponse")]
        UpdateCompetitionResponse UpdateCompetition(UpdateCompetitionRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/UpdateCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/UpdateCompetitionResponse")]
        System.Threading.Tasks.Task<UpdateCompetitionResponse> UpdateCompetitionAsync(UpdateCompetitionRequest req);
        
        // CODEGEN: Der Vorgangsname "req" wird im Nachrichtenvertrag nicht berücksichtigt, da er bereits in Verwendung ist.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/DeleteCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/DeleteCompetitionResponse")]
        DeleteCompetitionResponse DeleteCompetition(DeleteCompetitionRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionSvc/DeleteCompetition", ReplyAction="http://tempuri.org/ICompetitionSvc/DeleteCompetitionResponse")]
        System.Threading.Tasks.Task<DeleteCompetitionResponse> DeleteCompetitionAsync(DeleteCompetitionRequest req);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public partial class CompetitionSvcClient : System.ServiceModel.ClientBase<CupClient.Competition.ICompetitionSvc>, CupClient.Competition.ICompetitionSvc {
        
        /// <summary>
        /// Implementieren Sie diese Teilmethode, um die Standardkonfiguration des Endpunkts zu ändern.
        /// </summary>
        /// <param name="serviceEndpoint">Der zu konfigurierende Endpunkt.</param>
        /// <param name="clientCredentials">Die Clientanmeldeinformationen.</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public CompetitionSvcClient(CompetitionSvcClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(CompetitionSvcClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public GetCompetitionsResponse GetCompetitions(GetCompetitionsRequest req) {
            return base.Channel.GetCompetitions(req);
        }
        
        public System.Threading.Tasks.Task<GetCompetitionsResponse> GetCompetitionsAsync(GetCompetitionsRequest req) {
            return base.Channel.GetCompetitionsAsync(req);
        }
        
        public GetCompetitionsByMemberResponse GetCompetitionsByMember(GetCompetitionsByMemberRequest req) {
            return base.Channel.GetCompetitionsByMember(req);
        }
        
        public System.Threading.Tasks.Task<GetCompetitionsByMemberResponse> GetCompetitionsByMemberAsync(GetCompetitionsByMemberRequest req) {
            return base.Channel.GetCompetitionsByMemberAsync(req);
        }
        
        public GetCompetitionResponse GetCompetition(GetCompetitionRequest req) {
            return base.Channel.GetCompetition(req);
        }
        
        public System.Threading.Tasks.Task<GetCompetitionResponse> GetCompetitionAsync(GetCompetitionRequest req) {
            return base.Channel.GetCompetitionAsync(req);
        }
        
        public CreateCompetitionResponse CreateCompetition(CreateCompetitionRequest req) {
            return base.Channel.CreateCompetition(req);
        }
        
        public System.Threading.Tasks.Task<CreateCompetitionResponse> CreateCompetitionAsync(CreateCompetitionRequest req) {
            return base.Channel.CreateCompetitionAsync(req);
        }
        
        public UpdateCompetitionResponse UpdateCompetition(UpdateCompetitionRequest req) {
            return base.Channel.UpdateCompetition(req);
        }
        
        public System.Threading.Tasks.Task<UpdateCompetitionResponse> UpdateCompetitionAsync(UpdateCompetitionRequest req) {
            return base.Channel.UpdateCompetitionAsync(req);
        }
        
        public DeleteCompetitionResponse DeleteCompetition(DeleteCompetitionRequest req) {
            return base.Channel.DeleteCompetition(req);
        }
        
        public System.Threading.Tasks.Task<DeleteCompetitionResponse> DeleteCompetitionAsync(DeleteCompetitionRequest req) {
            return base.Channel.DeleteCompetitionAsync(req);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(CompetitionSvcClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == CompetitionSvcClient.EndpointConfiguration.BasicHttpBinding_ICompetitionSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == CompetitionSvcClient.EndpointConfiguration.BasicHttpsBinding_ICompetitionSvc)) {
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
            
            BasicHttpBinding_ICompetitionSvc,
            
            BasicHttpsBinding_ICompetitionSvc,
        }
    }
}
