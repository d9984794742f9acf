namespace CupClient.CompetitionResult {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.CompetitionResult.ICompetitionResultSvc")]
    public interface ICompetitionResultSvc {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResults", ReplyAction="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResultsResponse")]
        GetCompetitionResultsResponse GetCompetitionResults(GetCompetitionResultsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResults", ReplyAction="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResultsResponse")]
        System.Threading.Tasks.Task<GetCompetitionResultsResponse> GetCompetitionResultsAsync(GetCompetitionResultsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResult", ReplyAction="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResultResponse")]
        GetCompetitionResultResponse GetCompetitionResult(GetCompetitionResultRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResult", ReplyAction="http://tempuri.org/ICompetitionResultSvc/GetCompetitionResultResponse")]
        System.Threading.Tasks.Task<GetCompetitionResultResponse> GetCompetitionResultAsync(GetCompetitionResultRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionResults", ReplyAction="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionResultsResponse")]
        CreateCompetitionResultsResponse CreateCompetitionResults(CreateCompetitionResultsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionResults", ReplyAction="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionResultsResponse")]
        System.Threading.Tasks.Task<CreateCompetitionResultsResponse> CreateCompetitionResultsAsync(CreateCompetitionResultsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/UpdateCompetitionResults", ReplyAction="http://tempuri.org/ICompetitionResultSvc/UpdateCompetitionResultsResponse")]
        UpdateCompetitionResultsResponse UpdateCompetitionResults(UpdateCompetitionResultsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/UpdateCompetitionResults", ReplyAction="http://tempuri.org/ICompetitionResultSvc/UpdateCompetitionResultsResponse")]
        System.Threading.Tasks.Task<UpdateCompetitionResultsResponse> UpdateCompetitionResultsAsync(UpdateCompetitionResultsRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/DeleteCompetitionResult", ReplyAction="http://tempuri.org/ICompetitionResultSvc/DeleteCompetitionResultResponse")]
        DeleteCompetitionResultResponse DeleteCompetitionResult(DeleteCompetitionResultRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/DeleteCompetitionResult", ReplyAction="http://tempuri.org/ICompetitionResultSvc/DeleteCompetitionResultResponse")]
        System.Threading.Tasks.Task<DeleteCompetitionResultResponse> DeleteCompetitionResultAsync(DeleteCompetitionResultRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/GetCompetitionEvaluation", ReplyAction="http://tempuri.org/ICompetitionResultSvc/GetCompetitionEvaluationResponse")]
        GetCompetitionEvaluationResponse GetCompetitionEvaluation(GetCompetitionEvaluationRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/GetCompetitionEvaluation", ReplyAction="http://tempuri.org/ICompetitionResultSvc/GetCompetitionEvaluationResponse")]
        System.Threading.Tasks.Task<GetCompetitionEvaluationResponse> GetCompetitionEvaluationAsync(GetCompetitionEvaluationRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionEvaluation", ReplyAction="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionEvaluationResponse")]
        CreateCompetitionEvaluationResponse CreateCompetitionEvaluation(CreateCompetitionEvaluationRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionEvaluation", ReplyAction="http://tempuri.org/ICompetitionResultSvc/CreateCompetitionEvaluationResponse")]
        System.Threading.Tasks.Task<CreateCompetitionEvaluationResponse> CreateCompetitionEvaluationAsync(CreateCompetitionEvaluationRequest req);
    }
}
