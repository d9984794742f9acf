namespace CupClient.Cup {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.Cup.ICupSvc")]
    public interface ICupSvc {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/GetCups", ReplyAction="http://tempuri.org/ICupSvc/GetCupsResponse")]
        GetCupsResponse GetCups(GetCupsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/GetCups", ReplyAction="http://tempuri.org/ICupSvc/GetCupsResponse")]
        System.Threading.Tasks.Task<GetCupsResponse> GetCupsAsync(GetCupsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/GetCup", ReplyAction="http://tempuri.org/ICupSvc/GetCupResponse")]
        GetCupResponse GetCup(GetCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/GetCup", ReplyAction="http://tempuri.org/ICupSvc/GetCupResponse")]
        System.Threading.Tasks.Task<GetCupResponse> GetCupAsync(GetCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/CreateCup", ReplyAction="http://tempuri.org/ICupSvc/CreateCupResponse")]
        CreateCupResponse CreateCup(CreateCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/CreateCup", ReplyAction="http://tempuri.org/ICupSvc/CreateCupResponse")]
        System.Threading.Tasks.Task<CreateCupResponse> CreateCupAsync(CreateCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/UpdateCup", ReplyAction="http://tempuri.org/ICupSvc/UpdateCupResponse")]
        UpdateCupResponse UpdateCup(UpdateCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/UpdateCup", ReplyAction="http://tempuri.org/ICupSvc/UpdateCupResponse")]
        System.Threading.Tasks.Task<UpdateCupResponse> UpdateCupAsync(UpdateCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/DeleteCup", ReplyAction="http://tempuri.org/ICupSvc/DeleteCupResponse")]
        DeleteCupResponse DeleteCup(DeleteCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/DeleteCup", ReplyAction="http://tempuri.org/ICupSvc/DeleteCupResponse")]
        System.Threading.Tasks.Task<DeleteCupResponse> DeleteCupAsync(DeleteCupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/AddMember", ReplyAction="http://tempuri.org/ICupSvc/AddMemberResponse")]
        AddMemberResponse AddMember(AddMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/AddMember", ReplyAction="http://tempuri.org/ICupSvc/AddMemberResponse")]
        System.Threading.Tasks.Task<AddMemberResponse> AddMemberAsync(AddMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/RemoveMember", ReplyAction="http://tempuri.org/ICupSvc/RemoveMemberResponse")]
        RemoveMemberResponse RemoveMember(RemoveMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/RemoveMember", ReplyAction="http://tempuri.org/ICupSvc/RemoveMemberResponse")]
        System.Threading.Tasks.Task<RemoveMemberResponse> RemoveMemberAsync(RemoveMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/UpdateMember", ReplyAction="http://tempuri.org/ICupSvc/UpdateMemberResponse")]
        UpdateCupMemberResponse UpdateMember(UpdateCupMemberRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICupSvc/UpdateMember", ReplyAction="http://tempuri.org/ICupSvc/UpdateMemberResponse")]
        System.Threading.Tasks.Task<UpdateCupMemberResponse> UpdateMemberAsync(UpdateCupMemberRequest req);
    }
}
