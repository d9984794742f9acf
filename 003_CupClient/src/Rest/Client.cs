/*
 * Each public method maps one remote operation to a route string and an expected reply type, then
 * hands the request object to one shared generic helper that does all the HTTP and JSON work. The
 * helper turns the request into JSON with Json.NET, posts it through the injected HttpClient and
 * parses the reply body into the type the caller asked for. Only the base URL and the HttpClient
 * are kept, both set once in the constructor and shared by every call. No state is kept between
 * calls, and the class enforces no order among them.
 */
using System.Text;
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace

namespace CupClient.Rest
{
    /// <summary>
    /// Client of the REST web service. Every operation POSTs its request as JSON to
    /// {baseUrl}/api/{service}/{operation} and reads the JSON response; a status code other than
    /// success throws HttpRequestException.
    /// </summary>
    public class Client
    {
        /// <summary>
        /// Joined as-is in front of "/api/" with no slash trimming, so a base URL "X" and operation
        /// "User/Login" give "X/api/User/Login", while a base URL ending in "/" gives
        /// "X//api/User/Login".
        /// </summary>
        private string _baseUrl;
        /// <summary>
        /// Supplied by the caller and never disposed here, so the caller owns its lifetime and any
        /// default headers or timeout it carries apply to every request.
        /// </summary>
        private System.Net.Http.HttpClient _httpClient;

        /// <summary>
        /// Neither argument is checked; a null client only fails, with a NullReferenceException, on
        /// the first operation call.
        /// </summary>
        public Client(string baseUrl, System.Net.Http.HttpClient httpClient)
        {
            _baseUrl = baseUrl;
            _httpClient = httpClient;
        }

        #region User
        /// <summary>
        /// In each region the first part of the route names the service and the generic argument
        /// decides what the JSON reply is parsed into; operations with nothing to return are parsed
        /// as ResponseBase.
        /// </summary>
        public Task<LoginResponse> LoginAsync(LoginRequest body) => PostAsync<LoginResponse>("User/Login", body);
        public Task<ResponseBase> LogoutAsync(LogoutRequest body) => PostAsync<ResponseBase>("User/Logout", body);
        public Task<ResponseBase> ChangePasswordAsync(ChangePasswordRequest body) => PostAsync<ResponseBase>("User/ChangePassword", body);
        public Task<UsersResponse> GetUsersAsync(GetUsersRequest body) => PostAsync<UsersResponse>("User/GetUsers", body);
        public Task<UserResponse> GetUserAsync(GetUserRequest body) => PostAsync<UserResponse>("User/GetUser", body);
        public Task<UserResponse> CreateUserAsync(CreateUserRequest body) => PostAsync<UserResponse>("User/CreateUser", body);
        public Task<UserResponse> UpdateUserAsync(UpdateUserRequest body) => PostAsync<UserResponse>("User/UpdateUser", body);
        public Task<ResponseBase> DeleteUserAsync(DeleteUserRequest body) => PostAsync<ResponseBase>("User/DeleteUser", body);
        public Task<UserGroupsResponse> GetUserGroupsAsync(GetUserGroupsRequest body) => PostAsync<UserGroupsResponse>("User/GetUserGroups", body);
        public Task<UserGroupResponse> CreateUserGroupAsync(CreateUserGroupRequest body) => PostAsync<UserGroupResponse>("User/CreateUserGroup", body);
        public Task<UserGroupResponse> UpdateUserGroupAsync(UpdateUserGroupRequest body) => PostAsync<UserGroupResponse>("User/UpdateUserGroup", body);
        public Task<ResponseBase> DeleteUserGroupAsync(DeleteUserGroupRequest body) => PostAsync<ResponseBase>("User/DeleteUserGroup", body);
        public Task<ChangeLogsResponse> GetLogsAsync(GetLogsRequest body) => PostAsync<ChangeLogsResponse>("User/GetLogs", body);
        #endregion

        #region AgeClass
        public Task<AgeClassesResponse> GetAgeClassesAsync(GetAgeClassesRequest body) => PostAsync<AgeClassesResponse>("AgeClass/GetAgeClasses", body);
        public Task<AgeClassResponse> GetAgeClassAsync(GetAgeClassRequest body) => PostAsync<AgeClassResponse>("AgeClass/GetAgeClass", body);
        public Task<AgeClassResponse> CreateAgeClassAsync(CreateAgeClassRequest body) => PostAsync<AgeClassResponse>("AgeClass/CreateAgeClass", body);
        public Task<AgeClassResponse> UpdateAgeClassAsync(UpdateAgeClassRequest body) => PostAsync<AgeClassResponse>("AgeClass/UpdateAgeClass", body);
        public Task<ResponseBase> DeleteAgeClassAsync(DeleteAgeClassRequest body) => PostAsync<ResponseBase>("AgeClass/DeleteAgeClass", body);
        #endregion

        #region Club
        public Task<ClubsResponse> GetClubsAsync(GetClubsRequest body) => PostAsync<ClubsResponse>("Club/GetClubs", body);
        public Task<ClubResponse> GetClubAsync(GetClubRequest body) => PostAsync<ClubResponse>("Club/GetClub", body);
        public Task<ClubResponse> CreateClubAsync(CreateClubRequest body) => PostAsync<ClubResponse>("Club/CreateClub", body);
        public Task<ClubResponse> UpdateClubAsync(UpdateClubRequest body) => PostAsync<ClubResponse>("Club/UpdateClub", body);
        public Task<ResponseBase> DeleteClubAsync(DeleteClubRequest body) => PostAsync<ResponseBase>("Club/DeleteClub", body);
        #endregion

        #region Cup
        public Task<CupsResponse> GetCupsAsync(GetCupsRequest body) => PostAsync<CupsResponse>("Cup/GetCups", body);
        public Task<CupResponse> GetCupAsync(GetCupRequest body) => PostAsync<CupResponse>("Cup/GetCup", body);
        public Task<CupResponse> CreateCupAsync(CreateCupRequest body) => PostAsync<CupResponse>("Cup/CreateCup", body);
        public Task<CupResponse> UpdateCupAsync(UpdateCupRequest body) => PostAsync<CupResponse>("Cup/UpdateCup", body);
        public Task<ResponseBase> DeleteCupAsync(DeleteCupRequest body) => PostAsync<ResponseBase>("Cup/DeleteCup", body);
        /// <summary>
        /// These three routes go to the Cup service (AddMember, RemoveMember, UpdateMember), so
        /// UpdateMemberAsync here posts to Cup/UpdateMember, not to Member/UpdateMember.
        /// </summary>
        public Task<CupMemberResponse> AddMember2Async(AddMemberRequest body) => PostAsync<CupMemberResponse>("Cup/AddMember", body);
        public Task<ResponseBase> RemoveMember2Async(RemoveMemberRequest body) => PostAsync<ResponseBase>("Cup/RemoveMember", body);
        public Task<CupMemberResponse> UpdateMemberAsync(UpdateCupMemberRequest body) => PostAsync<CupMemberResponse>("Cup/UpdateMember", body);
        #endregion

        #region Customer
        public Task<CustomersResponse> GetCustomersAsync(GetCustomersRequest body) => PostAsync<CustomersResponse>("Customer/GetCustomers", body);
        public Task<CustomerResponse> GetCustomerAsync(GetCustomerRequest body) => PostAsync<CustomerResponse>("Customer/GetCustomer", body);
        public Task<CustomerResponse> CreateCustomerAsync(CreateCustomerRequest body) => PostAsync<CustomerResponse>("Customer/CreateCustomer", body);
        public Task<CustomerResponse> UpdateCustomerAsync(UpdateCustomerRequest body) => PostAsync<CustomerResponse>("Customer/UpdateCustomer", body);
        public Task<ResponseBase> DeleteCustomerAsync(DeleteCustomerRequest body) => PostAsync<ResponseBase>("Customer/DeleteCustomer", body);
        #endregion

        #region Member
        public Task<MembersResponse> GetMembersAsync(GetMembersRequest body) => PostAsync<MembersResponse>("Member/GetMembers", body);
        public Task<MemberResponse> GetMemberAsync(GetMemberRequest body) => PostAsync<MemberResponse>("Member/GetMember", body);
        public Task<MemberResponse> CreateMemberAsync(CreateMemberRequest body) => PostAsync<MemberResponse>("Member/CreateMember", body);
        /// <summary>
        /// This is the method that reaches Member/UpdateMember; it is distinct from
        /// UpdateMemberAsync, which posts to Cup/UpdateMember.
        /// </summary>
        public Task<MemberResponse> UpdateMember2Async(UpdateMemberRequest body) => PostAsync<MemberResponse>("Member/UpdateMember", body);
        public Task<ResponseBase> DeleteMemberAsync(DeleteMemberRequest body) => PostAsync<ResponseBase>("Member/DeleteMember", body);
        #endregion

        #region Competition
        public Task<CompetitionsResponse> GetCompetitionsAsync(GetCompetitionsRequest body) => PostAsync<CompetitionsResponse>("Competition/GetCompetitions", body);
        /// <summary>
        /// Unlike GetCompetitionsAsync, this reply is parsed as CompetitionMembersResponse, so the
        /// two are not interchangeable.
        /// </summary>
        public Task<CompetitionMembersResponse> GetCompetitionsByMemberAsync(GetCompetitionsByMemberRequest body) => PostAsync<CompetitionMembersResponse>("Competition/GetCompetitionsByMember", body);
        public Task<CompetitionResponse> GetCompetitionAsync(GetCompetitionRequest body) => PostAsync<CompetitionResponse>("Competition/GetCompetition", body);
        public Task<CompetitionResponse> CreateCompetitionAsync(CreateCompetitionRequest body) => PostAsync<CompetitionResponse>("Competition/CreateCompetition", body);
        public Task<CompetitionResponse> UpdateCompetitionAsync(UpdateCompetitionRequest body) => PostAsync<CompetitionResponse>("Competition/UpdateCompetition", body);
        public Task<ResponseBase> DeleteCompetitionAsync(DeleteCompetitionRequest body) => PostAsync<ResponseBase>("Competition/DeleteCompetition", body);
        #endregion

        #region CompetitionResult
        public Task<CompetitionResultsResponse> GetCompetitionResultsAsync(GetCompetitionResultsRequest body) => PostAsync<CompetitionResultsResponse>("CompetitionResult/GetCompetitionResults", body);
        public Task<CompetitionResultResponse> GetCompetitionResultAsync(GetCompetitionResultRequest body) => PostAsync<CompetitionResultResponse>("CompetitionResult/GetCompetitionResult", body);
        /// <summary>
        /// Create and update both take a plural results request and return a
        /// CompetitionResultItemsResponse, while the single-result getter returns
        /// CompetitionResultResponse.
        /// </summary>
        public Task<CompetitionResultItemsResponse> CreateCompetitionResultAsync(CreateCompetitionResultsRequest body) => PostAsync<CompetitionResultItemsResponse>("CompetitionResult/CreateCompetitionResult", body);
        public Task<CompetitionResultItemsResponse> UpdateCompetitionResultAsync(UpdateCompetitionResultsRequest body) => PostAsync<CompetitionResultItemsResponse>("CompetitionResult/UpdateCompetitionResult", body);
        public Task<ResponseBase> DeleteCompetitionResultAsync(DeleteCompetitionResultRequest body) => PostAsync<ResponseBase>("CompetitionResult/DeleteCompetitionResult", body);
        /// <summary>
        /// Creating an evaluation returns only a ResponseBase; the evaluation itself has to be read
        /// afterwards through GetCompetitionEvaluationAsync.
        /// </summary>
        public Task<ResponseBase> CreateCompetitionEvaluationAsync(CreateCompetitionEvaluationRequest body) => PostAsync<ResponseBase>("CompetitionResult/CreateCompetitionEvaluation", body);
        public Task<CompetitionEvaluationResponse> GetCompetitionEvaluationAsync(GetCompetitionEvaluationRequest body) => PostAsync<CompetitionEvaluationResponse>("CompetitionResult/GetCompetitionEvaluation", body);
        #endregion

        #region File
        /// <summary>
        /// Same pattern as the other regions: File/{operation}, with ResponseBase returned for
        /// delete.
        /// </summary>
        public Task<FilesResponse> GetFilesAsync(GetFilesRequest body) => PostAsync<FilesResponse>("File/GetFiles", body);
        public Task<FileResponse> GetFileAsync(GetFileRequest body) => PostAsync<FileResponse>("File/GetFile", body);
        public Task<FileResponse> CreateFileAsync(CreateFileRequest body) => PostAsync<FileResponse>("File/CreateFile", body);
        public Task<FileResponse> UpdateFileAsync(UpdateFileRequest body) => PostAsync<FileResponse>("File/UpdateFile", body);
        public Task<ResponseBase> DeleteFileAsync(DeleteFileRequest body) => PostAsync<ResponseBase>("File/DeleteFile", body);
        #endregion

        /// <summary>
        /// The operation string is the path after "/api/", for example "Cup/GetCups". The body is
        /// typed as object, and Json.NET serializes its runtime type, so every request type goes
        /// through this one method. A null body is sent as the JSON text null.
        /// </summary>
        private async Task<T> PostAsync<T>(string operation, object body)
        {
            // Sends the content with media type application/json and a UTF-8 charset. It is not
            // disposed separately.
            var content = new System.Net.Http.StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // The using disposes the response only after the body has been read, so the read on
            // the last line must stay inside this block.
            using (var response = await _httpClient.PostAsync(_baseUrl + "/api/" + operation, content))
            {
                // Throws before any parsing, so an error reply is never turned into a T and the
                // caller sees an exception rather than a partly filled object.
                response.EnsureSuccessStatusCode();
                // The parsed object is returned without inspecting its contents, so any
                // application-level outcome carried in the reply is left to the caller. A reply
                // body of the JSON literal null gives a null result.
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
            }
        }
    }
}
