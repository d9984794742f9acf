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
}
