namespace CupClient.Member {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.Member.IMemberSvc")]
    public interface IMemberSvc {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/LoginMember", ReplyAction="http://tempuri.org/IMemberSvc/LoginMemberResponse")]
        LoginMemberResponse LoginMember(LoginMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/LoginMember", ReplyAction="http://tempuri.org/IMemberSvc/LoginMemberResponse")]
        System.Threading.Tasks.Task<LoginMemberResponse> LoginMemberAsync(LoginMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/LogoutMember", ReplyAction="http://tempuri.org/IMemberSvc/LogoutMemberResponse")]
        LogoutMemberResponse LogoutMember(LogoutMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/LogoutMember", ReplyAction="http://tempuri.org/IMemberSvc/LogoutMemberResponse")]
        System.Threading.Tasks.Task<LogoutMemberResponse> LogoutMemberAsync(LogoutMemberRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/GetMembers", ReplyAction="http://tempuri.org/IMemberSvc/GetMembersResponse")]
        GetMembersResponse GetMembers(GetMembersRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/GetMembers", ReplyAction="http://tempuri.org/IMemberSvc/GetMembersResponse")]
        System.Threading.Tasks.Task<GetMembersResponse> GetMembersAsync(GetMembersRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/GetMember", ReplyAction="http://tempuri.org/IMemberSvc/GetMemberResponse")]
        GetMemberResponse GetMember(GetMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/GetMember", ReplyAction="http://tempuri.org/IMemberSvc/GetMemberResponse")]
        System.Threading.Tasks.Task<GetMemberResponse> GetMemberAsync(GetMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/CreateMember", ReplyAction="http://tempuri.org/IMemberSvc/CreateMemberResponse")]
        CreateMemberResponse CreateMember(CreateMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/CreateMember", ReplyAction="http://tempuri.org/IMemberSvc/CreateMemberResponse")]
        System.Threading.Tasks.Task<CreateMemberResponse> CreateMemberAsync(CreateMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/UpdateMember", ReplyAction="http://tempuri.org/IMemberSvc/UpdateMemberResponse")]
        UpdateMemberResponse UpdateMember(UpdateMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/UpdateMember", ReplyAction="http://tempuri.org/IMemberSvc/UpdateMemberResponse")]
        System.Threading.Tasks.Task<UpdateMemberResponse> UpdateMemberAsync(UpdateMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/DeleteMember", ReplyAction="http://tempuri.org/IMemberSvc/DeleteMemberResponse")]
        DeleteMemberResponse DeleteMember(DeleteMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMemberSvc/DeleteMember", ReplyAction="http://tempuri.org/IMemberSvc/DeleteMemberResponse")]
        System.Threading.Tasks.Task<DeleteMemberResponse> DeleteMemberAsync(DeleteMemberRequest req);
    }
}
