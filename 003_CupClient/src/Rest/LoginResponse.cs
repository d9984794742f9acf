using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming

namespace CupClient.Rest
{

    /// <summary>Result of the Login Method</summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.7.1.0 (NJsonSchema v11.6.1.0 (Newtonsoft.Json v13.0.0.0))")]
    public class LoginResponse 
    {
        public CupClient.User.LoginResponse Convert() => new CupClient.User.LoginResponse
        {
            CompetitionRights = (uint)(CompetitionRights ?? 0),
            CupRights = (uint)(CupRights ?? 0),
            ErrorMessage = ErrorMessage,
            IsAdmin = IsAdmin ?? false,
            MemberRights = (uint)(MemberRights ?? 0),
            FunctionalRights = (uint)(FunctionalRights ?? 0),
            Result = Result ?? 0,
            SessionID = SessionID,
            StackTrace = StackTrace,
            User = Helper.ConvertUser(User),
        };

        
        [JsonProperty("result", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Result { get; set; }


        [JsonProperty("errorMessage", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ErrorMessage { get; set; }


        [JsonProperty("stackTrace", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? StackTrace { get; set; }


        [JsonProperty("sessionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? SessionID { get; set; }

        [JsonProperty("user", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public User? User { get; set; }

        [JsonProperty("cupRights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CupRights { get; set; }

        [JsonProperty("competitionRights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CompetitionRights { get; set; }

        [JsonProperty("memberRights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? MemberRights { get; set; }

        [JsonProperty("functionalRights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? FunctionalRights { get; set; }

        [JsonProperty("isAdmin", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsAdmin { get; set; }
    }

}
