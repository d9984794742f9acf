/*
 * Declares IClient, one contract for the cup management services: session handling plus create,
 * read, update and delete calls per entity type, nearly all returning Task for callers to await.
 * Parameters and results are CupObjects entities rather than the generated wrappers, apart from
 * Login and the competition result batch calls. The interface fixes no call order itself. The
 * generated clients in the imported namespaces, such as AgeClassSvcClient, ClubSvcClient and
 * CompetitionSvcClient, show the wire shape: each request type there carries a SessionID, and each
 * response derives from a ResponseBase holding ErrorMessage, Result and StackTrace.
 */
using CupClient.AgeClass;
using CupClient.Club;
using CupClient.Competition;
using CupClient.CompetitionResult;
using CupClient.Customer;
using CupClient.Cup;
using CupClient.Member;
using CupClient.User;
using CupObjects;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace CupClient {
    public interface IClient {
        /// <summary>
        /// IClient does not extend IDisposable, so a using statement on a variable typed IClient
        /// will not bind to this method; callers have to call Dispose themselves.
        /// </summary>
        public void Dispose();

        /// <summary>
        /// Settable by callers; the generated request types shown carry session state only as a
        /// SessionID string.
        /// </summary>
        public string SessionID { get; set; }
        /// <summary>
        /// Read-only through this interface, so callers can inspect these values but cannot reset
        /// them.
        /// </summary>
        public string LastError { get; }
        public int LastResult { get;  }

        /// <summary>
        /// Returns the generated CupClient.User.LoginResponse wrapper instead of a CupObjects
        /// entity.
        /// </summary>
        public Task<CupClient.User.LoginResponse> Login(string user, string password);
        public Task<bool> Logout();
        public Task<int> ChangePassword(string oldPassword, string newPassword);

        //Users
        public Task<List<CupObjects.User>> GetUsers(DateTime? changedAfter = null);
        public Task<CupObjects.User> GetUser(int id);
        public Task<CupObjects.User> CreateUser(CupObjects.User user);
        public Task<CupObjects.User> UpdateUser(CupObjects.User user);
        public Task<bool> DeleteUser(int id);

        //UserGroups
        public Task<List<CupObjects.UserGroup>> GetUserGroups(DateTime? changedAfter = null);
        public Task<CupObjects.UserGroup> CreateUserGroup(CupObjects.UserGroup userGroup);
        public Task<CupObjects.UserGroup> UpdateUserGroup(CupObjects.UserGroup userGroup);
        public Task<bool> DeleteUserGroup(int id);

        //ChangeLogs
        public Task<List<CupObjects.ChangeLog>> GetLogs(int? customerID, int? objType, int? objID, int limit);

        //AgeClasses
        public Task<List<CupObjects.AgeClass>> GetAgeClasses(DateTime? changedAfter = null);
        public Task<CupObjects.AgeClass> GetAgeClass(int id);
        public Task<CupObjects.AgeClass> CreateAgeClass(CupObjects.AgeClass ageClass);
        public Task<CupObjects.AgeClass> UpdateAgeClass(CupObjects.AgeClass ageClass);
        public Task<bool> DeleteAgeClass(int id);

        //Clubs
        public Task<List<CupObjects.Club>> GetClubs(DateTime? changedAfter = null);
        public Task<CupObjects.Club> GetClub(int id);
        public Task<CupObjects.Club> CreateClub(CupObjects.Club club);
        public Task<CupObjects.Club> UpdateClub(CupObjects.Club club);
        public Task<bool> DeleteClub(int id);

        //Cups
        public Task<List<CupObjects.Cup>> GetCups(DateTime? changedAfter = null);
        public Task<CupObjects.Cup> GetCup(int id);
        public Task<CupObjects.Cup> CreateCup(CupObjects.Cup cup);
        public Task<CupObjects.Cup> UpdateCup(CupObjects.Cup cup);
        public Task<bool> DeleteCup(int id);

        //CupMembers
        public Task<CupObjects.CupMember> AddCupMember(CupObjects.CupMember member);
        /// <summary>
        /// Keyed by cupMemberID, whereas AddCupMember and UpdateCupMember pass the whole CupMember.
        /// </summary>
        public Task<bool> RemoveCupMember(int cupMemberID);
        public Task<CupObjects.CupMember> UpdateCupMember(CupObjects.CupMember member);

        //Customers
        public Task<List<CupObjects.Customer>> GetCustomers(DateTime? changedAfter = null);
        public Task<CupObjects.Customer> GetCustomer(int id);
        public Task<CupObjects.Customer> CreateCustomer(CupObjects.Customer customer);
        public Task<CupObjects.Customer> UpdateCustomer(CupObjects.Customer customer);
        public Task<bool> DeleteCustomer(int id);

        //Members
        public Task<List<CupObjects.Member>> GetMembers(DateTime? changedAfter = null);
        public Task<CupObjects.Member> GetMember(int id);
        public Task<CupObjects.Member> CreateMember(CupObjects.Member member);
        public Task<CupObjects.Member> UpdateMember(CupObjects.Member member);
        public Task<bool> DeleteMember(int id);

        //Competitions
        public Task<List<CupObjects.Competition>> GetCompetitions(int cupID, DateTime? changedAfter = null);
        /// <summary>
        /// Takes both IDs with no change filter, mirroring GetCompetitionsByMemberRequest, and
        /// yields CompetitionMember entries rather than Competition objects, as
        /// GetCompetitionsByMemberResponse does.
        /// </summary>
        public Task<List<CupObjects.CompetitionMember>> GetCompetitionsByMember(int cupID, int memberID);
        public Task<CupObjects.Competition> GetCompetition(int id);
        public Task<CupObjects.Competition> CreateCompetition(CupObjects.Competition competition);
        public Task<CupObjects.Competition> UpdateCompetition(CupObjects.Competition competition);
        public Task<bool> DeleteCompetition(int id);

        //CompetitionResults
        public Task<List<CupObjects.CompetitionResult>> GetCompetitionResults(int id, bool includeAll);
        public Task<CupObjects.CompetitionResult> GetCompetitionResult(int id);
        /// <summary>
        /// Create and update for results take a whole list at once and answer with a list of
        /// CompetitionResult_ResultItem instead of stored entities, unlike the other create and
        /// update members here.
        /// </summary>
        public Task<List<CupClient.CompetitionResult.CompetitionResult_ResultItem>> CreateCompetitionResult(List<CupObjects.CompetitionResult> competitionResults);
        public Task<List<CupClient.CompetitionResult.CompetitionResult_ResultItem>> UpdateCompetitionResult(List<CupObjects.CompetitionResult> competitionResults);
        public Task<bool> DeleteCompetitionResult(int id);
        /// <summary>
        /// Keyed by competitionID, the same key GetCompetitionEvaluation below takes.
        /// </summary>
        public Task<bool> CreateCompetitionEvaluation(int competitionID);

        public Task<List<CupObjects.CompetitionEvaluation>> GetCompetitionEvaluation(int competitionID);

        //Files
        public Task<List<CupObjects.Files>> GetFiles(int customerID, string folder);
        public Task<CupObjects.Files> GetFile(int id);
        public Task<CupObjects.Files> CreateFile(CupObjects.Files file);
        public Task<CupObjects.Files> UpdateFile(CupObjects.Files file);
        public Task<bool> DeleteFile(int id);
        /// <summary>
        /// The only synchronous operation here: it returns bool directly and takes a filename
        /// alongside the record id, whereas DownloadFile returns the content as a byte array inside
        /// a Task.
        /// </summary>
        public bool UploadFile(int id, string filename);
        public Task<byte[]> DownloadFile(int id);
    }
}
