/*
 * Declares the entity records shared by requests and responses: users and their groups, customers,
 * members, clubs, age classes, cups with their entries, competitions with their groups, steps,
 * teams, entries and results, change-log rows, files and evaluation rows. Every property is
 * nullable with a fixed JSON key. Nulls are skipped on write and absent keys are allowed on read,
 * so any object may be only partly filled. Objects link in two ways: by int id fields such as
 * cupID or competitionID, and by nesting, as when a Competition holds Groups that hold Steps.
 * Nothing here checks that an id and a nested object agree.
 */
using Newtonsoft.Json;

// ReSharper disable InconsistentNaming
// ReSharper disable CheckNamespace

namespace CupClient.Rest
{
    /// <summary>A user of the service</summary>
    public class User
    {
        /// <summary>
        /// Id is int? rather than int, so a new object can go out with no id key at all. A value of
        /// 0 would still be written, since only null is skipped.
        /// </summary>
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        /// <summary>
        /// CustomerID links the user to a customer by id only; no Customer object nests here.
        /// </summary>
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        /// <summary>
        /// Disable is a nullable flag: null omits the key, and both false and true are written.
        /// </summary>
        [JsonProperty("disable", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Disable { get; set; }
        [JsonProperty("username", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Username { get; set; }
        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Email { get; set; }
        /// <summary>
        /// Password is a plain string and is written whenever it is non-null. Leave it null to keep
        /// it out of a request body built from this object.
        /// </summary>
        [JsonProperty("password", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Password { get; set; }
        /// <summary>
        /// Gender is a bare int with no enum in this code; the number passes through both ways
        /// unchanged.
        /// </summary>
        [JsonProperty("gender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Gender { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? FirstName { get; set; }
        /// <summary>
        /// Image is an int id, not a nested file object like Cup.ImageFile.
        /// </summary>
        [JsonProperty("image", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Image { get; set; }
        [JsonProperty("activationCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ActivationCode { get; set; }
        /// <summary>
        /// Dates are DateTimeOffset, so the offset in the JSON string survives a read and a write.
        /// Newtonsoft parses ISO 8601 strings into this type.
        /// </summary>
        [JsonProperty("lastLogin", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LastLogin { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        /// <summary>
        /// CreatedBy and ModifiedBy are int user ids; most types in this file repeat the same four
        /// audit fields.
        /// </summary>
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// Groups is a list of plain ints, not UserGroup objects. A null list drops the key, and an
        /// empty one is written as [].
        /// </summary>
        [JsonProperty("groups", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<int>? Groups { get; set; }
    }

    /// <summary>A group of users with its rights</summary>
    public class UserGroup
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        /// <summary>
        /// IsAdmin is a flag of its own beside the three rights fields and is not derived from them
        /// here.
        /// </summary>
        [JsonProperty("isAdmin", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? IsAdmin { get; set; }
        /// <summary>
        /// The rights are long, a 64-bit integer, so any JSON integer up to long.MaxValue reads
        /// without loss. This code does not define what the individual bits mean.
        /// </summary>
        [JsonProperty("cupRights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CupRights { get; set; }
        /// <summary>
        /// Each rights field is independent, so one can be null while the others are set, and only
        /// the set ones are written.
        /// </summary>
        [JsonProperty("competitionRights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? CompetitionRights { get; set; }
        [JsonProperty("memberRights", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? MemberRights { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
    }

    /// <summary>An age class</summary>
    public class AgeClass
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Description { get; set; }
        /// <summary>
        /// StartAge and MaxAge are separate nullable ints, so either can be sent without the other.
        /// Nothing here keeps StartAge at or below MaxAge.
        /// </summary>
        [JsonProperty("startAge", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? StartAge { get; set; }
        [JsonProperty("maxAge", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MaxAge { get; set; }
        /// <summary>
        /// Like every flag here, ByYearOfBirth is written when false and left out only when null.
        /// </summary>
        [JsonProperty("byYearOfBirth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ByYearOfBirth { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
    }

    /// <summary>A club with its members</summary>
    public class Club
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        /// <summary>
        /// Contact, address and web fields are plain strings with no format checks. Zip is a
        /// string, so a value such as "01234" keeps its leading zero.
        /// </summary>
        [JsonProperty("contactEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactEmail { get; set; }
        [JsonProperty("contactPerson", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactPerson { get; set; }
        [JsonProperty("address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Address { get; set; }
        [JsonProperty("zip", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Zip { get; set; }
        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? City { get; set; }
        [JsonProperty("phone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Phone { get; set; }
        [JsonProperty("webAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? WebAddress { get; set; }
        [JsonProperty("comments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Comments { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// Members nests full Member objects. A Club read with this list carries each member's
        /// fields inside the club JSON, and writing the Club writes them back out the same way.
        /// </summary>
        [JsonProperty("members", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<Member>? Members { get; set; }
    }

    /// <summary>A competition with its groups, members, results and teams</summary>
    public class Competition
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        /// <summary>
        /// CupID links the competition to its Cup by id; Cup itself lists members, not
        /// competitions.
        /// </summary>
        [JsonProperty("cupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CupID { get; set; }
        [JsonProperty("disable", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Disable { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        /// <summary>
        /// CompetitionType is an untyped int; this code attaches no names to its values.
        /// </summary>
        [JsonProperty("competitionType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionType { get; set; }
        /// <summary>
        /// The class holds member limits and team size limits side by side whatever TeamCompetition
        /// says; the flag does not clear or hide any field.
        /// </summary>
        [JsonProperty("teamCompetition", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? TeamCompetition { get; set; }
        [JsonProperty("withSong", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? WithSong { get; set; }
        [JsonProperty("ageClassID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? AgeClassID { get; set; }
        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Description { get; set; }
        [JsonProperty("image", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Image { get; set; }
        /// <summary>
        /// Nothing here keeps MinMembers at or below MaxMembers, or TeamMinSize at or below
        /// TeamMaxSize; the values pass through as given.
        /// </summary>
        [JsonProperty("maxMembers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MaxMembers { get; set; }
        [JsonProperty("minMembers", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MinMembers { get; set; }
        [JsonProperty("teamMinSize", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TeamMinSize { get; set; }
        [JsonProperty("teamMaxSize", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TeamMaxSize { get; set; }
        /// <summary>
        /// NotWithComp is held as a string that this code neither parses nor builds.
        /// </summary>
        [JsonProperty("notWithComp", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? NotWithComp { get; set; }
        /// <summary>
        /// EntryFee is a double and reads from any JSON number, whole or fractional.
        /// </summary>
        [JsonProperty("entryFee", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? EntryFee { get; set; }
        /// <summary>
        /// StartDate is a DateTimeOffset and StartTime a separate int; the two are kept apart and
        /// this code never combines them.
        /// </summary>
        [JsonProperty("startDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? StartDate { get; set; }
        [JsonProperty("startTime", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? StartTime { get; set; }
        [JsonProperty("timeLimit", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TimeLimit { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// Groups is the top of the competition's structure: each CompetitionGroup holds its
        /// CompetitionStep list, so a full Competition nests three levels deep.
        /// </summary>
        [JsonProperty("groups", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionGroup>? Groups { get; set; }
        /// <summary>
        /// MemberCount is separate from Members and nothing ties the two, so an object can carry
        /// memberCount 12 and no members key at all.
        /// </summary>
        [JsonProperty("memberCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberCount { get; set; }
        [JsonProperty("members", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionMember>? Members { get; set; }
        /// <summary>
        /// Results nests CompetitionResult objects, each with groupResults and their stepResults,
        /// so a fully loaded Competition can grow large.
        /// </summary>
        [JsonProperty("results", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionResult>? Results { get; set; }
        [JsonProperty("teams", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionTeam>? Teams { get; set; }
    }

    /// <summary>A group of steps of a competition</summary>
    public class CompetitionGroup
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
        /// <summary>
        /// Sort is an int stored per group. This code does not reorder Groups by it, so the list
        /// keeps the order the JSON gave.
        /// </summary>
        [JsonProperty("sort", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Sort { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Description { get; set; }
        /// <summary>
        /// GroupType, like StepType on CompetitionStep, is a bare int that passes through
        /// unchanged.
        /// </summary>
        [JsonProperty("groupType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? GroupType { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// Each nested step also carries a competitionGroupID. The nesting and that id are
        /// independent values, and nothing here checks that they agree.
        /// </summary>
        [JsonProperty("steps", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionStep>? Steps { get; set; }
    }

    /// <summary>A step of a competition group</summary>
    public class CompetitionStep
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("competitionGroupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionGroupID { get; set; }
        [JsonProperty("sort", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Sort { get; set; }
        /// <summary>
        /// A step has its own Disable flag, separate from the one on Competition.
        /// </summary>
        [JsonProperty("disable", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Disable { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Description { get; set; }
        [JsonProperty("stepType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? StepType { get; set; }
        /// <summary>
        /// MaxPoints is a double?, so a fractional limit such as 7.5 reads and writes unchanged.
        /// </summary>
        [JsonProperty("maxPoints", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? MaxPoints { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
    }

    /// <summary>A member's entry in a competition</summary>
    public class CompetitionMember
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
        /// <summary>
        /// MemberID and TeamID are both optional ints, so an entry can carry both, one or neither.
        /// </summary>
        [JsonProperty("memberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberID { get; set; }
        [JsonProperty("teamID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TeamID { get; set; }
        /// <summary>
        /// TeamPartners is held as one string, not a list of ids, and this code does not parse it.
        /// </summary>
        [JsonProperty("teamPartners", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? TeamPartners { get; set; }
        /// <summary>
        /// Accepted has three states. Null omits the key on write, and a missing key also leaves
        /// null on read.
        /// </summary>
        [JsonProperty("accepted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Accepted { get; set; }
        [JsonProperty("horseName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? HorseName { get; set; }
        [JsonProperty("song", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Song { get; set; }
        [JsonProperty("joinDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? JoinDate { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// Member, CupMember and Team nest full objects beside the ids above. Because CupMember can
        /// nest a Member again, the same member may appear twice in one entry.
        /// </summary>
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Member? Member { get; set; }
        [JsonProperty("cupMember", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CupMember? CupMember { get; set; }
        [JsonProperty("team", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public CompetitionTeam? Team { get; set; }
    }

    /// <summary>A team of a competition</summary>
    public class CompetitionTeam
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        /// <summary>
        /// Song exists on both CompetitionTeam and CompetitionMember as separate string fields.
        /// </summary>
        [JsonProperty("song", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Song { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
    }

    /// <summary>The result of a member or team in a competition</summary>
    public class CompetitionResult
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
        /// <summary>
        /// A result names a member or a team by id. Both are nullable, and nothing here makes sure
        /// exactly one is set.
        /// </summary>
        [JsonProperty("memberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberID { get; set; }
        [JsonProperty("teamID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TeamID { get; set; }
        /// <summary>
        /// Disqualify on the stored result uses a different key from Disqualified on
        /// CompetitionEvaluation.
        /// </summary>
        [JsonProperty("disqualify", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Disqualify { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// GroupResults is the first of two nested levels: each CompetitionGroupResult holds its
        /// StepResults list.
        /// </summary>
        [JsonProperty("groupResults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionGroupResult>? GroupResults { get; set; }
    }

    /// <summary>The result of one competition group</summary>
    public class CompetitionGroupResult
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        /// <summary>
        /// CompetitionResultID and CompetitionGroupID are plain int links that sit beside the
        /// nesting and are not checked against it.
        /// </summary>
        [JsonProperty("competitionResultID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionResultID { get; set; }
        [JsonProperty("competitionGroupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionGroupID { get; set; }
        [JsonProperty("stepResults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CompetitionStepResult>? StepResults { get; set; }
    }

    /// <summary>The result of one competition step</summary>
    public class CompetitionStepResult
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("competitionGroupResultID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionGroupResultID { get; set; }
        [JsonProperty("competitionStepID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionStepID { get; set; }
        /// <summary>
        /// The key result holds a string here, while ResponseBase and CompetitionResultItem use
        /// result for an int code, so mapping by key name alone would mix them up.
        /// </summary>
        [JsonProperty("result", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Result { get; set; }
        /// <summary>
        /// Points is a double, while Time and Faults are whole-number ints, so one step result can
        /// carry a text result and numeric values side by side.
        /// </summary>
        [JsonProperty("points", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Points { get; set; }
        [JsonProperty("time", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Time { get; set; }
        [JsonProperty("faults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Faults { get; set; }
        /// <summary>
        /// ValueReached follows the usual flag rule: false is written, and only null is dropped.
        /// </summary>
        [JsonProperty("valueReached", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ValueReached { get; set; }
    }

    /// <summary>A cup with its members</summary>
    public class Cup
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        /// <summary>
        /// The JSON key public is a C# keyword, so the property is named Public and the attribute
        /// supplies the lowercase key.
        /// </summary>
        [JsonProperty("public", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Public { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        /// <summary>
        /// CallConclusion, StartDate and EndDate are three separate DateTimeOffset values; nothing
        /// here keeps them in order.
        /// </summary>
        [JsonProperty("callConclusion", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CallConclusion { get; set; }
        [JsonProperty("startDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? StartDate { get; set; }
        [JsonProperty("endDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? EndDate { get; set; }
        [JsonProperty("description", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Description { get; set; }
        [JsonProperty("address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Address { get; set; }
        [JsonProperty("zip", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Zip { get; set; }
        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? City { get; set; }
        [JsonProperty("country", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Country { get; set; }
        [JsonProperty("organizer", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Organizer { get; set; }
        [JsonProperty("contactEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactEmail { get; set; }
        [JsonProperty("contactPerson", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactPerson { get; set; }
        [JsonProperty("contactPhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactPhone { get; set; }
        [JsonProperty("webAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? WebAddress { get; set; }
        /// <summary>
        /// MaxCompetitions is passed through unchanged; this code does not compare it with any
        /// count.
        /// </summary>
        [JsonProperty("maxCompetitions", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MaxCompetitions { get; set; }
        /// <summary>
        /// Terms and Privacy are strings carried with the cup, and CupMember has TermsAccepted and
        /// PrivacyAccepted flags, but this code does not link the two.
        /// </summary>
        [JsonProperty("terms", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Terms { get; set; }
        [JsonProperty("privacy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Privacy { get; set; }
        /// <summary>
        /// Image and Tender are int ids, while ImageFile and TenderFile nest full Files objects.
        /// Both forms can be present, and nothing checks that they agree.
        /// </summary>
        [JsonProperty("image", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Image { get; set; }
        [JsonProperty("tender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Tender { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// As on Competition, MemberCount is kept apart from the Members list.
        /// </summary>
        [JsonProperty("memberCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberCount { get; set; }
        [JsonProperty("tenderFile", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Files? TenderFile { get; set; }
        [JsonProperty("imageFile", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Files? ImageFile { get; set; }
        /// <summary>
        /// Members nests CupMember entries, and each of these may nest a Member again.
        /// </summary>
        [JsonProperty("members", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public ICollection<CupMember>? Members { get; set; }
    }

    /// <summary>A member's entry in a cup</summary>
    public class CupMember
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("cupID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CupID { get; set; }
        [JsonProperty("memberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberID { get; set; }
        /// <summary>
        /// StartNumber is a plain int; nothing here keeps it unique within a cup.
        /// </summary>
        [JsonProperty("startNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? StartNumber { get; set; }
        [JsonProperty("comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Comment { get; set; }
        [JsonProperty("joinDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? JoinDate { get; set; }
        /// <summary>
        /// TermsAccepted, PrivacyAccepted, ReadyToStart and EntryFeePayed are each bool?, so false
        /// and unset look different on the wire.
        /// </summary>
        [JsonProperty("termsAccepted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? TermsAccepted { get; set; }
        [JsonProperty("privacyAccepted", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? PrivacyAccepted { get; set; }
        [JsonProperty("readyToStart", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? ReadyToStart { get; set; }
        [JsonProperty("entryFeePayed", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? EntryFeePayed { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// Gender, Name, FirstName, Birth and Club repeat Member fields directly on the entry,
        /// beside the nested Member; the two copies are separate values.
        /// </summary>
        [JsonProperty("gender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Gender { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? FirstName { get; set; }
        [JsonProperty("birth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Birth { get; set; }
        [JsonProperty("club", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Club { get; set; }
        /// <summary>
        /// Handicap is a bool? here but a string? on Member, so copying between the two needs a
        /// conversion.
        /// </summary>
        [JsonProperty("handicap", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Handicap { get; set; }
        [JsonProperty("height", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Height { get; set; }
        /// <summary>
        /// CompetitionCount and TotalFee are only carried from the JSON; this code computes neither
        /// of them.
        /// </summary>
        [JsonProperty("competitionCount", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionCount { get; set; }
        [JsonProperty("totalFee", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? TotalFee { get; set; }
        [JsonProperty("member", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public Member? Member { get; set; }
    }

    /// <summary>A customer</summary>
    public class Customer
    {
        /// <summary>
        /// Unlike most types in this file, Customer has no customerID field, only its own Id.
        /// </summary>
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Address { get; set; }
        [JsonProperty("zip", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Zip { get; set; }
        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? City { get; set; }
        [JsonProperty("country", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Country { get; set; }
        [JsonProperty("contactEmail", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactEmail { get; set; }
        [JsonProperty("contactPerson", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactPerson { get; set; }
        [JsonProperty("contactPhone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ContactPhone { get; set; }
        [JsonProperty("webAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? WebAddress { get; set; }
        [JsonProperty("comments", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Comments { get; set; }
        /// <summary>
        /// Logo is an int id, not a nested Files object.
        /// </summary>
        [JsonProperty("logo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Logo { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
    }

    /// <summary>An entry of the change log</summary>
    public class ChangeLog
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        /// <summary>
        /// ObjType and ObjID use the same keys that GetLogsRequest sends as filters, and both are
        /// ints with no enum here.
        /// </summary>
        [JsonProperty("objType", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ObjType { get; set; }
        [JsonProperty("objID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ObjID { get; set; }
        [JsonProperty("changeDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ChangeDate { get; set; }
        [JsonProperty("userID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? UserID { get; set; }
        /// <summary>
        /// Action is an int and Operation a string. They are independent fields, and neither is
        /// parsed here.
        /// </summary>
        [JsonProperty("action", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Action { get; set; }
        [JsonProperty("operation", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Operation { get; set; }
        /// <summary>
        /// Changes is a single string, not a structured object, and this code does not parse it.
        /// </summary>
        [JsonProperty("changes", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Changes { get; set; }
    }

    /// <summary>A stored file</summary>
    public class Files
    {
        /// <summary>
        /// Each instance is one file record. FilesResponse returns a list of them, and the
        /// single-file requests carry one under the key file.
        /// </summary>
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("customerID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CustomerID { get; set; }
        /// <summary>
        /// Folder and Filename are separate strings, and this code does not join them into a path.
        /// </summary>
        [JsonProperty("folder", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Folder { get; set; }
        [JsonProperty("filename", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Filename { get; set; }
        /// <summary>
        /// State is a bare int that passes through unchanged.
        /// </summary>
        [JsonProperty("state", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? State { get; set; }
        /// <summary>
        /// Length is a long, so a size above int.MaxValue (2,147,483,647) reads without overflow.
        /// </summary>
        [JsonProperty("length", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public long? Length { get; set; }
        /// <summary>
        /// Files uses the keys created and modified where other types use createDate and
        /// modifyDate, so its audit dates map under different names.
        /// </summary>
        [JsonProperty("created", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Created { get; set; }
        [JsonProperty("modified", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Modified { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
    }

    /// <summary>A member</summary>
    public class Member
    {
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        /// <summary>
        /// Member has its own Disable flag, separate from the one on User.
        /// </summary>
        [JsonProperty("disable", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Disable { get; set; }
        [JsonProperty("email", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Email { get; set; }
        /// <summary>
        /// Like User, Member carries Email, Password and ActivationCode, and each is written
        /// whenever it is non-null.
        /// </summary>
        [JsonProperty("password", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Password { get; set; }
        [JsonProperty("activationCode", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? ActivationCode { get; set; }
        [JsonProperty("lastLogin", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? LastLogin { get; set; }
        [JsonProperty("gender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Gender { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? FirstName { get; set; }
        [JsonProperty("address", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Address { get; set; }
        [JsonProperty("zip", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Zip { get; set; }
        [JsonProperty("city", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? City { get; set; }
        [JsonProperty("country", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Country { get; set; }
        [JsonProperty("birth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Birth { get; set; }
        [JsonProperty("club", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Club { get; set; }
        /// <summary>
        /// Handicap is a string here, while CupMember and CompetitionEvaluation hold it as bool?.
        /// </summary>
        [JsonProperty("handicap", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Handicap { get; set; }
        [JsonProperty("phone", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Phone { get; set; }
        [JsonProperty("image", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Image { get; set; }
        /// <summary>
        /// PrivacyFlags is an int, and this code does not define what its bits mean.
        /// </summary>
        [JsonProperty("privacyFlags", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? PrivacyFlags { get; set; }
        [JsonProperty("comment", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Comment { get; set; }
        /// <summary>
        /// The guardian fields form a second name and address block beside the member's own; each
        /// is optional and written only when set.
        /// </summary>
        [JsonProperty("guardianFirstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? GuardianFirstName { get; set; }
        [JsonProperty("guardianName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? GuardianName { get; set; }
        [JsonProperty("guardianAddress", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? GuardianAddress { get; set; }
        /// <summary>
        /// The key is spelled guardianZIP with uppercase ZIP, unlike zip elsewhere, and Newtonsoft
        /// writes that exact spelling.
        /// </summary>
        [JsonProperty("guardianZIP", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? GuardianZIP { get; set; }
        [JsonProperty("guardianCity", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? GuardianCity { get; set; }
        [JsonProperty("guardianCountry", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? GuardianCountry { get; set; }
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
        [JsonProperty("modifyDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? ModifyDate { get; set; }
        [JsonProperty("modifiedBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? ModifiedBy { get; set; }
    }

    /// <summary>A ranked row of a competition's evaluation</summary>
    public class CompetitionEvaluation
    {
        /// <summary>
        /// Each row is flat: names, horse and club come in as strings rather than as nested Member
        /// or Club objects.
        /// </summary>
        [JsonProperty("id", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Id { get; set; }
        [JsonProperty("competitionID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CompetitionID { get; set; }
        [JsonProperty("memberID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? MemberID { get; set; }
        [JsonProperty("teamID", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? TeamID { get; set; }
        /// <summary>
        /// Place and StartNumber are carried as given; this code does not rank the rows itself.
        /// </summary>
        [JsonProperty("place", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Place { get; set; }
        [JsonProperty("startNumber", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? StartNumber { get; set; }
        [JsonProperty("firstName", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? FirstName { get; set; }
        [JsonProperty("name", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Name { get; set; }
        [JsonProperty("horse", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Horse { get; set; }
        [JsonProperty("club", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public string? Club { get; set; }
        /// <summary>
        /// Handicap is a bool? here, matching CupMember and not the string on Member.
        /// </summary>
        [JsonProperty("handicap", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Handicap { get; set; }
        [JsonProperty("gender", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Gender { get; set; }
        [JsonProperty("birth", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? Birth { get; set; }
        /// <summary>
        /// Result and Result2 are two separate doubles, and this code compares neither.
        /// </summary>
        [JsonProperty("result", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Result { get; set; }
        [JsonProperty("result2", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public double? Result2 { get; set; }
        [JsonProperty("faults", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? Faults { get; set; }
        /// <summary>
        /// Disqualified uses a different key from Disqualify on CompetitionResult.
        /// </summary>
        [JsonProperty("disqualified", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public bool? Disqualified { get; set; }
        /// <summary>
        /// Rows carry createDate and createdBy but no modifyDate or modifiedBy pair, unlike most
        /// types here.
        /// </summary>
        [JsonProperty("createDate", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public DateTimeOffset? CreateDate { get; set; }
        [JsonProperty("createdBy", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public int? CreatedBy { get; set; }
    }
}
