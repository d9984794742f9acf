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
}
