namespace CupClient.User {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.User.IUserSvc")]
    public interface IUserSvc {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/Login", ReplyAction="http://tempuri.org/IUserSvc/LoginResponse")]
        LoginResponse Login(LoginRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/Login", ReplyAction="http://tempuri.org/IUserSvc/LoginResponse")]
        System.Threading.Tasks.Task<LoginResponse> LoginAsync(LoginRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/Logout", ReplyAction="http://tempuri.org/IUserSvc/LogoutResponse")]
        LogoutResponse Logout(LogoutRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/Logout", ReplyAction="http://tempuri.org/IUserSvc/LogoutResponse")]
        System.Threading.Tasks.Task<LogoutResponse> LogoutAsync(LogoutRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/ChangePassword", ReplyAction="http://tempuri.org/IUserSvc/ChangePasswordResponse")]
        ChangePasswordResponse ChangePassword(ChangePasswordRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/ChangePassword", ReplyAction="http://tempuri.org/IUserSvc/ChangePasswordResponse")]
        System.Threading.Tasks.Task<ChangePasswordResponse> ChangePasswordAsync(ChangePasswordRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetUsers", ReplyAction="http://tempuri.org/IUserSvc/GetUsersResponse")]
        GetUsersResponse GetUsers(GetUsersRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetUsers", ReplyAction="http://tempuri.org/IUserSvc/GetUsersResponse")]
        System.Threading.Tasks.Task<GetUsersResponse> GetUsersAsync(GetUsersRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetUser", ReplyAction="http://tempuri.org/IUserSvc/GetUserResponse")]
        GetUserResponse GetUser(GetUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetUser", ReplyAction="http://tempuri.org/IUserSvc/GetUserResponse")]
        System.Threading.Tasks.Task<GetUserResponse> GetUserAsync(GetUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/CreateUser", ReplyAction="http://tempuri.org/IUserSvc/CreateUserResponse")]
        CreateUserResponse CreateUser(CreateUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/CreateUser", ReplyAction="http://tempuri.org/IUserSvc/CreateUserResponse")]
        System.Threading.Tasks.Task<CreateUserResponse> CreateUserAsync(CreateUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/UpdateUser", ReplyAction="http://tempuri.org/IUserSvc/UpdateUserResponse")]
        UpdateUserResponse UpdateUser(UpdateUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/UpdateUser", ReplyAction="http://tempuri.org/IUserSvc/UpdateUserResponse")]
        System.Threading.Tasks.Task<UpdateUserResponse> UpdateUserAsync(UpdateUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/DeleteUser", ReplyAction="http://tempuri.org/IUserSvc/DeleteUserResponse")]
        DeleteUserResponse DeleteUser(DeleteUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/DeleteUser", ReplyAction="http://tempuri.org/IUserSvc/DeleteUserResponse")]
        System.Threading.Tasks.Task<DeleteUserResponse> DeleteUserAsync(DeleteUserRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetUserGroups", ReplyAction="http://tempuri.org/IUserSvc/GetUserGroupsResponse")]
        GetUserGroupsResponse GetUserGroups(GetUserGroupsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetUserGroups", ReplyAction="http://tempuri.org/IUserSvc/GetUserGroupsResponse")]
        System.Threading.Tasks.Task<GetUserGroupsResponse> GetUserGroupsAsync(GetUserGroupsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/CreateUserGroup", ReplyAction="http://tempuri.org/IUserSvc/CreateUserGroupResponse")]
        CreateUserGroupResponse CreateUserGroup(CreateUserGroupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/CreateUserGroup", ReplyAction="http://tempuri.org/IUserSvc/CreateUserGroupResponse")]
        System.Threading.Tasks.Task<CreateUserGroupResponse> CreateUserGroupAsync(CreateUserGroupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/UpdateUserGroup", ReplyAction="http://tempuri.org/IUserSvc/UpdateUserGroupResponse")]
        UpdateUserGroupResponse UpdateUserGroup(UpdateUserGroupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/UpdateUserGroup", ReplyAction="http://tempuri.org/IUserSvc/UpdateUserGroupResponse")]
        System.Threading.Tasks.Task<UpdateUserGroupResponse> UpdateUserGroupAsync(UpdateUserGroupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/DeleteUserGroup", ReplyAction="http://tempuri.org/IUserSvc/DeleteUserGroupResponse")]
        DeleteUserGroupResponse DeleteUserGroup(DeleteUserGroupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/DeleteUserGroup", ReplyAction="http://tempuri.org/IUserSvc/DeleteUserGroupResponse")]
        System.Threading.Tasks.Task<DeleteUserGroupResponse> DeleteUserGroupAsync(DeleteUserGroupRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetLogs", ReplyAction="http://tempuri.org/IUserSvc/GetLogsResponse")]
        GetLogsResponse GetLogs(GetLogsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUserSvc/GetLogs", ReplyAction="http://tempuri.org/IUserSvc/GetLogsResponse")]
        System.Threading.Tasks.Task<GetLogsResponse> GetLogsAsync(GetLogsRequest req);
    }
}
