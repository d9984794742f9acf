namespace CupClient.Customer {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CupClient.Customer.ICustomerSvc")]
    public interface ICustomerSvc {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/GetCustomers", ReplyAction="http://tempuri.org/ICustomerSvc/GetCustomersResponse")]
        GetCustomersResponse GetCustomers(GetCustomersRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/GetCustomers", ReplyAction="http://tempuri.org/ICustomerSvc/GetCustomersResponse")]
        System.Threading.Tasks.Task<GetCustomersResponse> GetCustomersAsync(GetCustomersRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/GetCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/GetCustomerResponse")]
        GetCustomerResponse GetCustomer(GetCustomerRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/GetCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/GetCustomerResponse")]
        System.Threading.Tasks.Task<GetCustomerResponse> GetCustomerAsync(GetCustomerRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/CreateCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/CreateCustomerResponse")]
        CreateCustomerResponse CreateCustomer(CreateCustomerRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/CreateCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/CreateCustomerResponse")]
        System.Threading.Tasks.Task<CreateCustomerResponse> CreateCustomerAsync(CreateCustomerRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/UpdateCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/UpdateCustomerResponse")]
        UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/UpdateCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/UpdateCustomerResponse")]
        System.Threading.Tasks.Task<UpdateCustomerResponse> UpdateCustomerAsync(UpdateCustomerRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/DeleteCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/DeleteCustomerResponse")]
        DeleteCustomerResponse DeleteCustomer(DeleteCustomerRequest req);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICustomerSvc/DeleteCustomer", ReplyAction="http://tempuri.org/ICustomerSvc/DeleteCustomerResponse")]
        System.Threading.Tasks.Task<DeleteCustomerResponse> DeleteCustomerAsync(DeleteCustomerRequest req);
    }
}
