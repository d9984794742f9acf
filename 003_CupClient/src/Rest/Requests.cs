/*
 * Defines the JSON bodies the client sends to the service, one class per operation, each written
 * by Newtonsoft.Json under the key named in its JsonProperty attribute. Every class except
 * LoginRequest inherits RequestBase, so a caller gets a session id from Login and then sets
 * SessionID on each later request. All properties are nullable and skip nulls on write, so a body
 * carries only the keys the caller has set. Entity payloads such as User, Cup or CompetitionResult
 * come from the shared types and follow the same rule, so a nested object also drops its own unset
 * fields.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace

namespace CupClient.Rest
{
    /// <summary>The session that every request but Login carries</summary>
    public class RequestBase
    {
        /// <summary>
        /// Skipping nulls means a request with SessionID never set is written with no sessionID key
        /// at all, not with sessionID: null. Required.Default lets JSON without the key deserialize
        /// and leaves the property null.
        /// </summary>
        [JsonProperty("sessionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? SessionID { get; set; }
    }

    /// <summary>Request of Login</summary>
    public class LoginRequest
    {
        /// <summary>
        /// LoginRequest does not derive from RequestBase, so its body holds only username and
        /// password and never a sessionID key. A null Username is dropped from the body rather than
        /// sent as null.
        /// </summary>
        [JsonProperty("username", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Username { get; set; }
        /// <summary>
        /// The password goes into the body as given, as a plain JSON string; nothing in this class
        /// changes it before serialization.
        /// </summary>
        [JsonProperty("password", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Password { get; set; }
    }

    /// <summary>Request of Logout</summary>
    public class LogoutRequest : RequestBase { }

    /// <summary>Request of ChangePassword</summary>
    public class ChangePasswordRequest : RequestBase
    {
        /// <summary>
        /// The old and new password travel in one body next to the inherited sessionID. Leaving
        /// either null drops its key, so the body can end up with one password or none.
        /// </summary>
        [JsonProperty("oldPassword", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? OldPassword { get; set; }
        [JsonProperty("newPassword", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NewPassword { get; set; }
    }

    /// <summary>Request of GetUsers</summary>
    public class GetUsersRequest : RequestBase
    {
        /// <summary>
        /// One class serves both a full and an incremental fetch: with ChangedAfter null the body
        /// holds only the session, and with a value Newtonsoft writes the DateTimeOffset as an ISO
        /// 8601 string that keeps its offset.
        /// </summary>
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of GetUser</summary>
    public class GetUserRequest : RequestBase
    {
        /// <summary>
        /// Only null is skipped, not default values, so UserID = 0 is still written as "userID": 0.
        /// Leaving the property unset is the only way to remove the key.
        /// </summary>
        [JsonProperty("userID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserID { get; set; }
    }

    /// <summary>Request of CreateUser</summary>
    public class CreateUserRequest : RequestBase
    {
        /// <summary>
        /// The whole User nests under the key user and drops its own null properties too, so a
        /// create body holds only the fields the caller filled in.
        /// </summary>
        [JsonProperty("user", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public User? User { get; set; }
    }

    /// <summary>Request of UpdateUser</summary>
    public class UpdateUserRequest : RequestBase
    {
        /// <summary>
        /// Same key and shape as CreateUserRequest. Because nulls are omitted, a field cannot be
        /// sent as an explicit JSON null; it can only be left out.
        /// </summary>
        [JsonProperty("user", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public User? User { get; set; }
    }

    /// <summary>Request of DeleteUser</summary>
    public class DeleteUserRequest : RequestBase
    {
        /// <summary>
        /// Same userID key and int? type as GetUserRequest, so the two bodies serialize identically
        /// and differ only in their C# type.
        /// </summary>
        [JsonProperty("userID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserID { get; set; }
    }

    /// <summary>Request of GetUserGroups</summary>
    public class GetUserGroupsRequest : RequestBase
    {
        /// <summary>
        /// As with users, a null ChangedAfter leaves the body with just the session.
        /// </summary>
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of CreateUserGroup</summary>
    public class CreateUserGroupRequest : RequestBase
    {
        /// <summary>
        /// The key is group, not userGroup, the same key UserGroupResponse reads a single UserGroup
        /// from.
        /// </summary>
        [JsonProperty("group", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UserGroup? Group { get; set; }
    }

    /// <summary>Request of UpdateUserGroup</summary>
    public class UpdateUserGroupRequest : RequestBase
    {
        [JsonProperty("group", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public UserGroup? Group { get; set; }
    }

    /// <summary>Request of DeleteUserGroup</summary>
    public class DeleteUserGroupRequest : RequestBase
    {
        /// <summary>
        /// The id goes under userGroupID, a different key from the id field inside a UserGroup
        /// object.
        /// </summary>
        [JsonProperty("userGroupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserGroupID { get; set; }
    }

    /// <summary>Request of GetLogs</summary>
    public class GetLogsRequest : RequestBase
    {
        /// <summary>
        /// Four independent optional filters; each unset one drops out of the body, so setting none
        /// sends only the session.
        /// </summary>
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        /// <summary>
        /// ObjType and ObjID are plain ints with no enum here; they pass through unchanged and use
        /// the same keys as the fields on ChangeLog.
        /// </summary>
        [JsonProperty("objType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ObjType { get; set; }
        [JsonProperty("objID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ObjID { get; set; }
        /// <summary>
        /// Limit is sent exactly as set; nothing here checks its range, so 0 or a negative value is
        /// written like any other int.
        /// </summary>
        [JsonProperty("limit", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Limit { get; set; }
    }

    /// <summary>Request of GetAgeClasses</summary>
    public class GetAgeClassesRequest : RequestBase
    {
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of GetAgeClass</summary>
    public class GetAgeClassRequest : RequestBase
    {
        /// <summary>
        /// ageClassID is also the key DeleteAgeClassRequest uses; the Id inside an AgeClass goes
        /// under id instead.
        /// </summary>
        [JsonProperty("ageClassID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? AgeClassID { get; set; }
    }

    /// <summary>Request of CreateAgeClass</summary>
    public class CreateAgeClassRequest : RequestBase
    {
        /// <summary>
        /// The AgeClass nests under ageClass. Its StartAge, MaxAge and ByYearOfBirth travel as
        /// given, with no check here that StartAge is not above MaxAge.
        /// </summary>
        [JsonProperty("ageClass", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public AgeClass? AgeClass { get; set; }
    }

    /// <summary>Request of UpdateAgeClass</summary>
    public class UpdateAgeClassRequest : RequestBase
    {
        [JsonProperty("ageClass", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public AgeClass? AgeClass { get; set; }
    }

    /// <summary>Request of DeleteAgeClass</summary>
    public class DeleteAgeClassRequest : RequestBase
    {
        [JsonProperty("ageClassID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? AgeClassID { get; set; }
    }

    /// <summary>Request of GetClubs</summary>
    public class GetClubsRequest : RequestBase
    {
        /// <summary>
        /// A null ChangedAfter leaves the key out; a set value is written as an ISO 8601 string
        /// with its offset.
        /// </summary>
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of GetClub</summary>
    public class GetClubRequest : RequestBase
    {
        [JsonProperty("clubID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ClubID { get; set; }
    }

    /// <summary>Request of CreateClub</summary>
    public class CreateClubRequest : RequestBase
    {
        /// <summary>
        /// A Club can carry its Members collection. If it is set, each Member is written in full
        /// with all its non-null fields, so a create body may hold member data as well.
        /// </summary>
        [JsonProperty("club", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Club? Club { get; set; }
    }

    /// <summary>Request of UpdateClub</summary>
    public class UpdateClubRequest : RequestBase
    {
        [JsonProperty("club", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Club? Club { get; set; }
    }

    /// <summary>Request of DeleteClub</summary>
    public class DeleteClubRequest : RequestBase
    {
        [JsonProperty("clubID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ClubID { get; set; }
    }

    /// <summary>Request of GetCups</summary>
    public class GetCupsRequest : RequestBase
    {
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of GetCup</summary>
    public class GetCupRequest : RequestBase
    {
        /// <summary>
        /// A null CupID is omitted, and 0 is written, as with every int? key here.
        /// </summary>
        [JsonProperty("cupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CupID { get; set; }
    }

    /// <summary>Request of CreateCup</summary>
    public class CreateCupRequest : RequestBase
    {
        /// <summary>
        /// A Cup carries nested TenderFile, ImageFile and Members. Any of these left null is
        /// omitted, which keeps the body down to the scalar fields.
        /// </summary>
        [JsonProperty("cup", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Cup? Cup { get; set; }
    }

    /// <summary>Request of UpdateCup</summary>
    public class UpdateCupRequest : RequestBase
    {
        [JsonProperty("cup", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Cup? Cup { get; set; }
    }

    /// <summary>Request of DeleteCup</summary>
    public class DeleteCupRequest : RequestBase
    {
        [JsonProperty("cupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CupID { get; set; }
    }

    /// <summary>Request of AddMember</summary>
    public class AddMemberRequest : RequestBase
    {
        /// <summary>
        /// This sends a CupMember, the per-cup entry, not a Member. UpdateCupMemberRequest uses the
        /// same member key, and CupMemberResponse reads it back.
        /// </summary>
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CupMember? Member { get; set; }
    }

    /// <summary>Request of RemoveMember</summary>
    public class RemoveMemberRequest : RequestBase
    {
        /// <summary>
        /// Removal is by cupMemberID, the id of the entry, so no field here names the member record
        /// itself.
        /// </summary>
        [JsonProperty("cupMemberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CupMemberID { get; set; }
    }

    /// <summary>Request of UpdateCupMember</summary>
    public class UpdateCupMemberRequest : RequestBase
    {
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CupMember? Member { get; set; }
    }

    /// <summary>Request of GetCustomers</summary>
    public class GetCustomersRequest : RequestBase
    {
        /// <summary>
        /// Same changedAfter pattern as the other list requests: null sends only the session.
        /// </summary>
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of GetCustomer</summary>
    public class GetCustomerRequest : RequestBase
    {
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
    }

    /// <summary>Request of CreateCustomer</summary>
    public class CreateCustomerRequest : RequestBase
    {
        [JsonProperty("customer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Customer? Customer { get; set; }
    }

    /// <summary>Request of UpdateCustomer</summary>
    public class UpdateCustomerRequest : RequestBase
    {
        [JsonProperty("customer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Customer? Customer { get; set; }
    }

    /// <summary>Request of DeleteCustomer</summary>
    public class DeleteCustomerRequest : RequestBase
    {
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
    }

    /// <summary>Request of GetMembers</summary>
    public class GetMembersRequest : RequestBase
    {
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of GetMember</summary>
    public class GetMemberRequest : RequestBase
    {
        [JsonProperty("memberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberID { get; set; }
    }

    /// <summary>Request of CreateMember</summary>
    public class CreateMemberRequest : RequestBase
    {
        /// <summary>
        /// The key is member here as well, but the payload type is Member, so one JSON key carries
        /// two different shapes depending on the request class.
        /// </summary>
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Member? Member { get; set; }
    }

    /// <summary>Request of UpdateMember</summary>
    public class UpdateMemberRequest : RequestBase
    {
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Member? Member { get; set; }
    }

    /// <summary>Request of DeleteMember</summary>
    public class DeleteMemberRequest : RequestBase
    {
        [JsonProperty("memberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberID { get; set; }
    }

    /// <summary>Request of GetCompetitions</summary>
    public class GetCompetitionsRequest : RequestBase
    {
        /// <summary>
        /// A cup filter is paired with changedAfter. Each key is dropped on its own when null, so
        /// there are four possible bodies.
        /// </summary>
        [JsonProperty("cupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CupID { get; set; }
        [JsonProperty("changedAfter", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangedAfter { get; set; }
    }

    /// <summary>Request of GetCompetitionsByMember</summary>
    public class GetCompetitionsByMemberRequest : RequestBase
    {
        /// <summary>
        /// Both ids are optional, so the body may carry cupID, memberID, both or neither. Unlike
        /// GetCompetitionsRequest, it has no changedAfter key.
        /// </summary>
        [JsonProperty("cupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CupID { get; set; }
        [JsonProperty("memberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberID { get; set; }
    }

    /// <summary>Request of GetCompetition</summary>
    public class GetCompetitionRequest : RequestBase
    {
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
    }

    /// <summary>Request of CreateCompetition</summary>
    public class CreateCompetitionRequest : RequestBase
    {
        [JsonProperty("competition", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Competition? Competition { get; set; }
    }

    /// <summary>Request of UpdateCompetition</summary>
    public class UpdateCompetitionRequest : RequestBase
    {
        [JsonProperty("competition", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Competition? Competition { get; set; }
    }

    /// <summary>Request of DeleteCompetition</summary>
    public class DeleteCompetitionRequest : RequestBase
    {
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
    }

    /// <summary>Request of GetCompetitionResults</summary>
    public class GetCompetitionResultsRequest : RequestBase
    {
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
        /// <summary>
        /// IncludeAll has three states: null leaves includeAll out, while false is still written as
        /// "includeAll": false.
        /// </summary>
        [JsonProperty("includeAll", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IncludeAll { get; set; }
    }

    /// <summary>Request of GetCompetitionResult</summary>
    public class GetCompetitionResultRequest : RequestBase
    {
        [JsonProperty("competitionResultID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionResultID { get; set; }
    }

    /// <summary>Request of CreateCompetitionResults</summary>
    public class CreateCompetitionResultsRequest : RequestBase
    {
        /// <summary>
        /// The results go as one JSON array under competitionResults. A null collection drops the
        /// key, while an empty one is written as [].
        /// </summary>
        [JsonProperty("competitionResults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionResult>? CompetitionResults { get; set; }
    }

    /// <summary>Request of UpdateCompetitionResults</summary>
    public class UpdateCompetitionResultsRequest : RequestBase
    {
        /// <summary>
        /// Update uses the same key and element type as create. Each CompetitionResult nests its
        /// groupResults, and these nest their stepResults.
        /// </summary>
        [JsonProperty("competitionResults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionResult>? CompetitionResults { get; set; }
    }

    /// <summary>Request of DeleteCompetitionResult</summary>
    public class DeleteCompetitionResultRequest : RequestBase
    {
        [JsonProperty("competitionResultID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionResultID { get; set; }
    }

    /// <summary>Request of CreateCompetitionEvaluation</summary>
    public class CreateCompetitionEvaluationRequest : RequestBase
    {
        /// <summary>
        /// Only the competition id is sent. The evaluation rows come back as CompetitionEvaluation
        /// items in CompetitionEvaluationResponse.
        /// </summary>
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
    }

    /// <summary>Request of GetCompetitionEvaluation</summary>
    public class GetCompetitionEvaluationRequest : RequestBase
    {
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
    }

    /// <summary>Request of GetFiles</summary>
    public class GetFilesRequest : RequestBase
    {
        /// <summary>
        /// Folder is passed as a plain string and nothing here checks or changes it; a null folder
        /// omits the key, leaving only the customer filter.
        /// </summary>
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        [JsonProperty("folder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Folder { get; set; }
    }

    /// <summary>Request of GetFile</summary>
    public class GetFileRequest : RequestBase
    {
        [JsonProperty("fileID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? FileID { get; set; }
    }

    /// <summary>Request of CreateFile</summary>
    public class CreateFileRequest : RequestBase
    {
        /// <summary>
        /// The payload type is Files; CreateFileRequest and UpdateFileRequest both send it under
        /// the key file.
        /// </summary>
        [JsonProperty("file", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Files? File { get; set; }
    }

    /// <summary>Request of UpdateFile</summary>
    public class UpdateFileRequest : RequestBase
    {
        [JsonProperty("file", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Files? File { get; set; }
    }

    /// <summary>Request of DeleteFile</summary>
    public class DeleteFileRequest : RequestBase
    {
        /// <summary>
        /// fileID is the same key GetFileRequest uses; the Id inside a Files object goes under id
        /// instead.
        /// </summary>
        [JsonProperty("fileID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? FileID { get; set; }
    }
}
