namespace CupClient.Files {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.Files.IFileSvc")]
    public interface IFileSvc {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/GetFiles", ReplyAction="http://tempuri.org/IFileSvc/GetFilesResponse")]
        GetFilesResponse GetFiles(GetFilesRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/GetFiles", ReplyAction="http://tempuri.org/IFileSvc/GetFilesResponse")]
        System.Threading.Tasks.Task<GetFilesResponse> GetFilesAsync(GetFilesRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/GetFile", ReplyAction="http://tempuri.org/IFileSvc/GetFileResponse")]
        GetFileResponse GetFile(GetFileRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/GetFile", ReplyAction="http://tempuri.org/IFileSvc/GetFileResponse")]
        System.Threading.Tasks.Task<GetFileResponse> GetFileAsync(GetFileRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/CreateFile", ReplyAction="http://tempuri.org/IFileSvc/CreateFileResponse")]
        CreateFileResponse CreateFile(CreateFileRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/CreateFile", ReplyAction="http://tempuri.org/IFileSvc/CreateFileResponse")]
        System.Threading.Tasks.Task<CreateFileResponse> CreateFileAsync(CreateFileRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/UpdateFile", ReplyAction="http://tempuri.org/IFileSvc/UpdateFileResponse")]
        UpdateFileResponse UpdateFile(UpdateFileRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/UpdateFile", ReplyAction="http://tempuri.org/IFileSvc/UpdateFileResponse")]
        System.Threading.Tasks.Task<UpdateFileResponse> UpdateFileAsync(UpdateFileRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/DeleteFile", ReplyAction="http://tempuri.org/IFileSvc/DeleteFileResponse")]
        DeleteFileResponse DeleteFile(DeleteFileRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IFileSvc/DeleteFile", ReplyAction="http://tempuri.org/IFileSvc/DeleteFileResponse")]
        System.Threading.Tasks.Task<DeleteFileResponse> DeleteFileAsync(DeleteFileRequest req);
    }
}
