namespace CupClient.CompetitionResult {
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CompetitionResult.ResultItem", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CompetitionResult_ResultItem {
        
        private CupObjects.CompetitionResult CompetitionResultField;
        
        private int ResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.CompetitionResult CompetitionResult {
            get {
                return this.CompetitionResultField;
            }
            set {
                this.CompetitionResultField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionResultsRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionResultsRequest {
        
        private string SessionIDField;
        
        private int CompetitionIDField;
        
        private bool IncludeAllField;
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeAll {
            get {
                return this.IncludeAllField;
            }
            set {
                this.IncludeAllField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionResultsResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionResultsResponse : CupClient.CompetitionResult.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.CompetitionResult> CompetitionResultsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.CompetitionResult> CompetitionResults {
            get {
                return this.CompetitionResultsField;
            }
            set {
                this.CompetitionResultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionResultRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionResultRequest {
        
        private string SessionIDField;
        
        private int CompetitionResultIDField;
        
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
        public int CompetitionResultID {
            get {
                return this.CompetitionResultIDField;
            }
            set {
                this.CompetitionResultIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionResultResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionResultResponse : CupClient.CompetitionResult.ResponseBase {
        
        private CupObjects.CompetitionResult CompetitionResultField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CupObjects.CompetitionResult CompetitionResult {
            get {
                return this.CompetitionResultField;
            }
            set {
                this.CompetitionResultField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCompetitionResultsRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCompetitionResultsRequest {
        
        private string SessionIDField;
        
        private System.Collections.Generic.List<CupObjects.CompetitionResult> CompetitionResultsField;
        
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
        public System.Collections.Generic.List<CupObjects.CompetitionResult> CompetitionResults {
            get {
                return this.CompetitionResultsField;
            }
            set {
                this.CompetitionResultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCompetitionResultsResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCompetitionResultsResponse : CupClient.CompetitionResult.ResponseBase {
        
        private System.Collections.Generic.List<CupClient.CompetitionResult.CompetitionResult_ResultItem> CompetitionResultsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupClient.CompetitionResult.CompetitionResult_ResultItem> CompetitionResults {
            get {
                return this.CompetitionResultsField;
            }
            set {
                this.CompetitionResultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCompetitionResultsRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCompetitionResultsRequest {
        
        private string SessionIDField;
        
        private System.Collections.Generic.List<CupObjects.CompetitionResult> CompetitionResultsField;
        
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
        public System.Collections.Generic.List<CupObjects.CompetitionResult> CompetitionResults {
            get {
                return this.CompetitionResultsField;
            }
            set {
                this.CompetitionResultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateCompetitionResultsResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class UpdateCompetitionResultsResponse : CupClient.CompetitionResult.ResponseBase {
        
        private System.Collections.Generic.List<CupClient.CompetitionResult.CompetitionResult_ResultItem> CompetitionResultsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupClient.CompetitionResult.CompetitionResult_ResultItem> CompetitionResults {
            get {
                return this.CompetitionResultsField;
            }
            set {
                this.CompetitionResultsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCompetitionResultRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteCompetitionResultRequest {
        
        private string SessionIDField;
        
        private int CompetitionResultIDField;
        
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
        public int CompetitionResultID {
            get {
                return this.CompetitionResultIDField;
            }
            set {
                this.CompetitionResultIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteCompetitionResultResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class DeleteCompetitionResultResponse : CupClient.CompetitionResult.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionEvaluationRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionEvaluationRequest {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCompetitionEvaluationResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class GetCompetitionEvaluationResponse : CupClient.CompetitionResult.ResponseBase {
        
        private System.Collections.Generic.List<CupObjects.CompetitionEvaluation> EvaluationField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<CupObjects.CompetitionEvaluation> Evaluation {
            get {
                return this.EvaluationField;
            }
            set {
                this.EvaluationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCompetitionEvaluationRequest", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCompetitionEvaluationRequest {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCompetitionEvaluationResponse", Namespace="http://schemas.datacontract.org/2004/07/CupManagerAPI")]
    public partial class CreateCompetitionEvaluationResponse : CupClient.CompetitionResult.ResponseBase {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public partial class CompetitionResultSvcClient : System.ServiceModel.ClientBase<CupClient.CompetitionResult.ICompetitionResultSvc>, CupClient.CompetitionResult.ICompetitionResultSvc {
        
        /// <summary>
        /// Implementieren Sie diese Teilmethode, um die Standardkonfiguration des Endpunkts zu ändern.
        /// </summary>
        /// <param name="serviceEndpoint">Der zu konfigurierende Endpunkt.</param>
        /// <param name="clientCredentials">Die Clientanmeldeinformationen.</param>
        static partial void ConfigureEndpoint(System.ServiceModel.Description.ServiceEndpoint serviceEndpoint, System.ServiceModel.Description.ClientCredentials clientCredentials);
        
        public CompetitionResultSvcClient(CompetitionResultSvcClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(CompetitionResultSvcClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
            ConfigureEndpoint(this.Endpoint, this.ClientCredentials);
        }
        
        public GetCompetitionResultsResponse GetCompetitionResults(GetCompetitionResultsRequest req) {
            return base.Channel.GetCompetitionResults(req);
        }
        
        public System.Threading.Tasks.Task<GetCompetitionResultsResponse> GetCompetitionResultsAsync(GetCompetitionResultsRequest req) {
            return base.Channel.GetCompetitionResultsAsync(req);
        }
        
        public GetCompetitionResultResponse GetCompetitionResult(GetCompetitionResultRequest req) {
            return base.Channel.GetCompetitionResult(req);
        }
        
        public System.Threading.Tasks.Task<GetCompetitionResultResponse> GetCompetitionResultAsync(GetCompetitionResultRequest req) {
            return base.Channel.GetCompetitionResultAsync(req);
        }
        
        public CreateCompetitionResultsResponse CreateCompetitionResults(CreateCompetitionResultsRequest req) {
            return base.Channel.CreateCompetitionResults(req);
        }
        
        public System.Threading.Tasks.Task<CreateCompetitionResultsResponse> CreateCompetitionResultsAsync(CreateCompetitionResultsRequest req) {
            return base.Channel.CreateCompetitionResultsAsync(req);
        }
        
        public UpdateCompetitionResultsResponse UpdateCompetitionResults(UpdateCompetitionResultsRequest req) {
            return base.Channel.UpdateCompetitionResults(req);
        }
        
        public System.Threading.Tasks.Task<UpdateCompetitionResultsResponse> UpdateCompetitionResultsAsync(UpdateCompetitionResultsRequest req) {
            return base.Channel.UpdateCompetitionResultsAsync(req);
        }
        
        public DeleteCompetitionResultResponse DeleteCompetitionResult(DeleteCompetitionResultRequest req) {
            return base.Channel.DeleteCompetitionResult(req);
        }
        
        public System.Threading.Tasks.Task<DeleteCompetitionResultResponse> DeleteCompetitionResultAsync(DeleteCompetitionResultRequest req) {
            return base.Channel.DeleteCompetitionResultAsync(req);
        }
        
        public GetCompetitionEvaluationResponse GetCompetitionEvaluation(GetCompetitionEvaluationRequest req) {
            return base.Channel.GetCompetitionEvaluation(req);
        }
        
        public System.Threading.Tasks.Task<GetCompetitionEvaluationResponse> GetCompetitionEvaluationAsync(GetCompetitionEvaluationRequest req) {
            return base.Channel.GetCompetitionEvaluationAsync(req);
        }
        
        public CreateCompetitionEvaluationResponse CreateCompetitionEvaluation(CreateCompetitionEvaluationRequest req) {
            return base.Channel.CreateCompetitionEvaluation(req);
        }
        
        public System.Threading.Tasks.Task<CreateCompetitionEvaluationResponse> CreateCompetitionEvaluationAsync(CreateCompetitionEvaluationRequest req) {
            return base.Channel.CreateCompetitionEvaluationAsync(req);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(CompetitionResultSvcClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == CompetitionResultSvcClient.EndpointConfiguration.BasicHttpBinding_ICompetitionResultSvc)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = int.MaxValue;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == CompetitionResultSvcClient.EndpointConfiguration.BasicHttpsBinding_ICompetitionResultSvc)) {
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
            
            BasicHttpBinding_ICompetitionResultSvc,
            
            BasicHttpsBinding_ICompetitionResultSvc,
        }
    }
}
