using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace

namespace CupClient.Rest
{
    /// <summary>Result code and error message that every response carries</summary>
    public class ResponseBase
    {
        [JsonProperty("result", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Result { get; set; }
        [JsonProperty("errorMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ErrorMessage { get; set; }
    }

    /// <summary>Response with a list of users</summary>
    public class UsersResponse : ResponseBase
    {
        [JsonProperty("users", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<User>? Users { get; set; }
    }

    /// <summary>Response with one user</summary>
    public class UserResponse : ResponseBase
    {
        [JsonProperty("user", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public User? User { get; set; }
    }

    /// <summary>Response with a list of user groups</summary>
    public class UserGroupsResponse : ResponseBase
    {
        [JsonProperty("userGroups", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<UserGroup>? UserGroups { get; set; }
    }

    /// <summary>Response with one user group</summary>
    public class UserGroupResponse : ResponseBase
    {
        [JsonProperty("group", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UserGroup? Group { get; set; }
    }

    /// <summary>Response with change log entries</summary>
    public class ChangeLogsResponse : ResponseBase
    {
        [JsonProperty("changeLogs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<ChangeLog>? ChangeLogs { get; set; }
    }

    /// <summary>Response with a list of age classes</summary>
    public class AgeClassesResponse : ResponseBase
    {
        [JsonProperty("ageClasses", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<AgeClass>? AgeClasses { get; set; }
    }

    /// <summary>Response with one age class</summary>
    public class AgeClassResponse : ResponseBase
    {
        [JsonProperty("ageClass", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public AgeClass? AgeClass { get; set; }
    }

    /// <summary>Response with a list of clubs</summary>
    public class ClubsResponse : ResponseBase
    {
        [JsonProperty("clubs", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Club>? Clubs { get; set; }
    }

    /// <summary>Response with one club</summary>
    public class ClubResponse : ResponseBase
    {
        [JsonProperty("club", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Club? Club { get; set; }
    }

    /// <summary>Response with a list of cups</summary>
    public class CupsResponse : ResponseBase
    {
        [JsonProperty("cups", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Cup>? Cups { get; set; }
    }

    /// <summary>Response with one cup</summary>
    public class CupResponse : ResponseBase
    {
        [JsonProperty("cup", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Cup? Cup { get; set; }
    }

    /// <summary>Response with one cup member</summary>
    public class CupMemberResponse : ResponseBase
    {
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CupMember? Member { get; set; }
    }

    /// <summary>Response with a list of customers</summary>
    public class CustomersResponse : ResponseBase
    {
        [JsonProperty("customers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Customer>? Customers { get; set; }
    }

    /// <summary>Response with one customer</summary>
    public class CustomerResponse : ResponseBase
    {
        [JsonProperty("customer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Customer? Customer { get; set; }
    }

    /// <summary>Response with a list of members</summary>
    public class MembersResponse : ResponseBase
    {
        [JsonProperty("members", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Member>? Members { get; set; }
    }

    /// <summary>Response with one member</summary>
    public class MemberResponse : ResponseBase
    {
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Member? Member { get; set; }
    }

    /// <summary>Response with a list of competitions</summary>
    public class CompetitionsResponse : ResponseBase
    {
        [JsonProperty("competitions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Competition>? Competitions { get; set; }
    }

    /// <summary>Response with a member's competition entries</summary>
    public class CompetitionMembersResponse : ResponseBase
    {
        [JsonProperty("competitions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionMember>? Competitions { get; set; }
    }

    /// <summary>Response with one competition</summary>
    public class CompetitionResponse : ResponseBase
    {
        [JsonProperty("competition", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Competition? Competition { get; set; }
    }

    /// <summary>Response with a list of competition results</summary>
    public class CompetitionResultsResponse : ResponseBase
    {
        [JsonProperty("competitionResults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionResult>? CompetitionResults { get; set; }
    }

    /// <summary>Response with one competition result</summary>
    public class CompetitionResultResponse : ResponseBase
    {
        [JsonProperty("competitionResult", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CompetitionResult? CompetitionResult { get; set; }
    }

    /// <summary>Response with the stored competition results and a result code for each</summary>
    public class CompetitionResultItemsResponse : ResponseBase
    {
        [JsonProperty("competitionResults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionResultItem>? CompetitionResults { get; set; }
    }

    /// <summary>A stored competition result and its own result code</summary>
    public class CompetitionResultItem
    {
        [JsonProperty("competitionResult", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CompetitionResult? CompetitionResult { get; set; }
        [JsonProperty("result", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Result { get; set; }
    }

    /// <summary>Response with a competition's evaluation</summary>
    public class CompetitionEvaluationResponse : ResponseBase
    {
        [JsonProperty("evaluation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionEvaluation>? Evaluation { get; set; }
    }

    /// <summary>Response with a list of files</summary>
    public class FilesResponse : ResponseBase
    {
        [JsonProperty("files", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Files>? Files { get; set; }
    }

    /// <summary>Response with one file</summary>
    public class FileResponse : ResponseBase
    {
        [JsonProperty("file", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Files? File { get; set; }
    }
}
