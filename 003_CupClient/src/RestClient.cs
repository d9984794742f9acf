/*
 * Turns calls on users, groups, age classes, clubs, cups, customers, members, competitions,
 * results, evaluations, change logs and files into awaitable methods that catch their own
 * exceptions. All calls other than Login put the stored SessionID into the request and await the
 * matching generated *Async method. SetResult copies the response's Result and ErrorMessage into
 * LastResult and LastError. When Result is positive, the payload is converted to CupObjects types
 * through Rest.Helper. Failures come back as null, false or -10, with details in LastResult and
 * LastError; Login must succeed first to fill SessionID, Logout clears it, and Dispose releases
 * the HttpClient.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.ServiceModel;
using System.CodeDom;
using CupObjects;
using System.Net.Http.Headers;
using System.Reflection;

namespace CupClient
{
    /// <summary>
    /// LastResult, LastError and SessionID are plain fields shared by every method of an instance,
    /// so when calls overlap, the values seen afterwards belong to whichever call wrote them last.
    /// </summary>
    public class RestClient : IClient, IDisposable
    {
        /// <summary>
        /// Holds the token copied into every request after login; it is null on a new instance and
        /// is set back to null by a successful Logout.
        /// </summary>
        string _sessionID;
        /// <summary>
        /// Starts empty, and SetResult(object) resets it to "" before it reads each response, so a
        /// reply without an ErrorMessage property leaves it empty.
        /// </summary>
        string _LastError = "";
        /// <summary>
        /// Kept only for UploadFile and DownloadFile, which go through the Client class instead of
        /// the generated Rest.Client.
        /// </summary>
        string _server;
        /// <summary>
        /// Stays 0 until a response is read; -99 is the value this class writes when a failure is
        /// detected on the client side, such as an exception or an unreadable Result.
        /// </summary>
        int _LastResult = 0;
        /// <summary>
        /// The generated client that performs every *Async call; Dispose sets it to null, and any
        /// later call then throws inside its own try and ends with LastResult -99.
        /// </summary>
        CupClient.Rest.Client _Client;
        /// <summary>
        /// Created here and handed to Rest.Client, so this instance owns it and disposes it in
        /// Dispose; Rest.Client keeps using the same object until then.
        /// </summary>
        System.Net.Http.HttpClient _httpClient;

        /// <summary>
        /// The setter is public, so a caller can install a session token obtained elsewhere and
        /// skip Login; every later request carries whatever value is set here.
        /// </summary>
        public string SessionID { get { return _sessionID; } set { _sessionID = value; } }
        /// <summary>
        /// Only the two SetResult overloads write this; callers read it after a method returns
        /// null, false or -10 to learn why.
        /// </summary>
        public string LastError { get { return _LastError; } private set { _LastError = value; } }
        /// <summary>
        /// Read together with LastError: a positive value means the last response reported success,
        /// while 0 or a negative value explains a null, false or -10 return.
        /// </summary>
        public int LastResult { get { return _LastResult; } private set { _LastResult = value; } }

        /// <summary>
        /// No network traffic happens here; the server string goes to Rest.Client along with the
        /// new HttpClient and is also stored for the file transfer helpers.
        /// </summary>
        public RestClient(string server, bool useHTTPS)
        {
            _httpClient = new System.Net.Http.HttpClient();
            _server = server;
            _Client = new Rest.Client(server, _httpClient);
        }

        /// <summary>
        /// The client reference is dropped before the HttpClient is disposed, and the null check
        /// means a second Dispose call skips the disposal because the field is already null.
        /// </summary>
        public void Dispose()
        {
            _Client = null;
            if (_httpClient != null)
            {
                _httpClient.Dispose();
            }
            _httpClient = null;
        }

        /// <summary>
        /// Reflection lets one method serve every response type that exposes Result and
        /// ErrorMessage, with no shared base type needed. Both values are reset first, so a null
        /// response or a type without these properties leaves LastResult at 0 and LastError empty.
        /// </summary>
        void SetResult(object r)
        {
            LastResult = 0;
            LastError = "";
            if (r == null)
                return;
            try
            {
                // Result is a nullable int on the responses (callers read Result.Value), so a
                // present value unboxes cleanly. If Result is null, GetValue returns null and the
                // (int) cast throws; the catch then records the exception message and -99. For
                // example, Result 3 gives LastResult 3, and a missing Result gives -99.
                var p = r.GetType().GetProperty("Result");
                if (p != null)
                {
                    LastResult = (int)p.GetValue(r);
                }
                // ErrorMessage is read only after Result. If this cast fails because the property
                // is not a string, the catch overwrites the LastResult already stored with -99.
                p = r.GetType().GetProperty("ErrorMessage");
                if (p != null)
                {
                    LastError = (string)p.GetValue(r);
                }
            }
            catch (Exception err)
            {
                // Turns a failure while reading the response into the same state that a transport
                // exception produces, so callers need to check only one pair of values.
                LastError = err.Message;
                LastResult = -99;
            }
        }

        /// <summary>
        /// Used by every catch block. Only the top-level exception message is kept, not inner
        /// exceptions, and -99 marks that the response could not be obtained or read.
        /// </summary>
        void SetResult(Exception ex)
        {
            LastError = ex.Message;
            LastResult = -99;
        }

        #region User And Login          

        /// <summary>
        /// This request carries the user name and password and is the one call that sends no
        /// SessionID.
        /// </summary>
        public async System.Threading.Tasks.Task<CupClient.User.LoginResponse> Login(string user, string password)
        {
            try
            {
                var r = await _Client.LoginAsync(new Rest.LoginRequest { Username = user, Password = password });
                if (r != null)
                {
                    SetResult(r);
                    // The token is stored only when Result is positive. A refused login leaves any
                    // earlier SessionID in place, so a failed re-login does not clear a working
                    // session.
                    if (r.Result > 0)
                    {
                        SessionID = r.SessionID;
                    }
                    // The converted response is returned whether Result is positive or not, so a
                    // caller gets a LoginResponse for a refused login too. Null comes back only
                    // when the reply itself is null or an exception occurs.
                    return r.Convert();
                }
            }
            catch (Exception ex)
            {
                // On an exception SessionID is left unchanged; the message goes both to LastError
                // and to the trace output.
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            // Reached for a null reply or after an exception. For a null reply, SetResult is not
            // called, so LastResult and LastError still hold what the previous call left.
            return null;
        }

        /// <summary>
        /// Sends the current SessionID, even if it is null; the server's Result decides whether the
        /// local token is cleared.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> Logout()
        {
            try
            {
                var resp = await _Client.LogoutAsync(new Rest.LogoutRequest { SessionID = SessionID });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        // Clearing the token only after a confirmed logout means a failed logout
                        // keeps the session usable for retries.
                        SessionID = null;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            // False covers both a refusal from the server and a local failure; LastResult is
            // positive only in neither case, and -99 points to the local side.
            return false;
        }

        /// <summary>
        /// Unlike the other methods, this one returns the server's Result code itself, including
        /// zero or negative values, rather than a bool or an object.
        /// </summary>
        public async System.Threading.Tasks.Task<int> ChangePassword(string oldPassword, string newPassword)
        {
            try
            {
                var resp = await _Client.ChangePasswordAsync(new Rest.ChangePasswordRequest { SessionID = SessionID, OldPassword = oldPassword, NewPassword = newPassword });
                if (resp != null)
                {
                    SetResult(resp);
                    // If the response has no Result, reading Value throws, and the catch makes the
                    // method return -10 with LastResult -99.
                    return resp.Result.Value;
                }
            }
            catch (Exception ex)
            {
                // The exception path sets LastResult to -99, while the method's return value is
                // -10, so the two values differ on purpose here.
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            // Returned when there is no response or when an exception occurs. For example, when
            // the server is unreachable, the caller gets -10, LastResult -99 and the exception
            // text in LastError.
            return -10;
        }

        /// <summary>
        /// changedAfter is forwarded unchanged, null included. A null return means the call failed,
        /// and LastResult then tells whether the server refused it or the request failed locally.
        /// </summary>
        public async System.Threading.Tasks.Task<List<CupObjects.User>> GetUsers(DateTime? changedAfter)
        {
            try
            {
                var resp = await _Client.GetUsersAsync(new Rest.GetUsersRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    // Result is nullable, so a missing value compares as not greater than 0. For
                    // example, Result 1 converts the list, while Result 0 or -2 returns null with
                    // that code left in LastResult.
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertUsers(resp.Users);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Fetches one user by id, sent as UserID; any result of 0 or below yields null, so a
        /// caller cannot tell "not found" from other refusals without LastResult.
        /// </summary>
        public async System.Threading.Tasks.Task<CupObjects.User> GetUser(int id)
        {
            try
            {
                var resp = await _Client.GetUserAsync(new Rest.GetUserRequest { SessionID = SessionID, UserID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertUser(resp.User);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The returned user is built from resp.User in the reply, not from the argument, so values
        /// the server fills in show up only on the returned object.
        /// </summary>
        public async System.Threading.Tasks.Task<CupObjects.User> CreateUser(CupObjects.User user)
        {
            try
            {
                // The argument is converted inside the try block, so an exception thrown by
                // Rest.Helper.ConvertUser is caught and reported like a transport failure, with
                // -99.
                var resp = await _Client.CreateUserAsync(new Rest.CreateUserRequest { SessionID = SessionID, User = Rest.Helper.ConvertUser(user) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertUser(resp.User);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Same flow as CreateUser, but through UpdateUserAsync; on success the caller receives the
        /// server's copy of the user as it stands after the update.
        /// </summary>
        public async System.Threading.Tasks.Task<CupObjects.User> UpdateUser(CupObjects.User user)
        {
            try
            {
                var resp = await _Client.UpdateUserAsync(new Rest.UpdateUserRequest { SessionID = SessionID, User = Rest.Helper.ConvertUser(user) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertUser(resp.User);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns true only for a positive Result; a refused delete and a local failure both
        /// return false, so LastResult is the way to tell them apart.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> DeleteUser(int id)
        {
            try
            {
                var resp = await _Client.DeleteUserAsync(new Rest.DeleteUserRequest { SessionID = SessionID, UserID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        #endregion

        #region UserGroup

        /// <summary>
        /// Lists user groups, optionally only those after changedAfter; the list comes from
        /// resp.UserGroups and is converted only on success.
        /// </summary>
        public async System.Threading.Tasks.Task<List<CupObjects.UserGroup>> GetUserGroups(DateTime? changedAfter)
        {
            try
            {
                var resp = await _Client.GetUserGroupsAsync(new Rest.GetUserGroupsRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertUserGroups(resp.UserGroups);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.UserGroup> CreateUserGroup(CupObjects.UserGroup userGroup)
        {
            try
            {
                // The request and response carry the group in a property named Group, not
                // UserGroup, and Rest.Helper.ConvertUserGroup is used in both directions.
                var resp = await _Client.CreateUserGroupAsync(new Rest.CreateUserGroupRequest { SessionID = SessionID, Group = Rest.Helper.ConvertUserGroup(userGroup) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertUserGroup(resp.Group);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.UserGroup> UpdateUserGroup(CupObjects.UserGroup userGroup)
        {
            try
            {
                // Sends the converted group as Group and returns the server's version from
                // resp.Group; on any failure the caller's object is left as passed and null is
                // returned.
                var resp = await _Client.UpdateUserGroupAsync(new Rest.UpdateUserGroupRequest { SessionID = SessionID, Group = Rest.Helper.ConvertUserGroup(userGroup) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertUserGroup(resp.Group);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// The id travels as UserGroupID; a true return needs a positive Result.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> DeleteUserGroup(int id)
        {
            try
            {
                var resp = await _Client.DeleteUserGroupAsync(new Rest.DeleteUserGroupRequest { SessionID = SessionID, UserGroupID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        #endregion

        #region ChangeLogs

        /// <summary>
        /// customerID, objType and objID are nullable and forwarded as given, nulls included, and
        /// limit is passed through without any range check here.
        /// </summary>
        public async System.Threading.Tasks.Task<List<CupObjects.ChangeLog>> GetLogs(int? customerID, int? objType, int? objID, int limit)
        {
            try
            {
                var resp = await _Client.GetLogsAsync(new Rest.GetLogsRequest { SessionID = SessionID, CustomerID = customerID, ObjType = objType, ObjID = objID, Limit = limit });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        // The entries are converted only after a positive Result, so a failed
                        // query returns null rather than a partial list.
                        return Rest.Helper.ConvertChangeLogs(resp.ChangeLogs);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        #endregion

        #region AgeClasses

        /// <summary>
        /// The same pattern as GetUsers, applied to age classes: changedAfter goes through
        /// unchanged, and null is returned on any failure.
        /// </summary>
        public async System.Threading.Tasks.Task<List<CupObjects.AgeClass>> GetAgeClasses(DateTime? changedAfter)
        {
            try
            {
                var resp = await _Client.GetAgeClassesAsync(new Rest.GetAgeClassesRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertAgeClasses(resp.AgeClasses);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.AgeClass> GetAgeClass(int id)
        {
            try
            {
                // The id is sent as AgeClassID, and the single result comes from resp.AgeClass.
                var resp = await _Client.GetAgeClassAsync(new Rest.GetAgeClassRequest { SessionID = SessionID, AgeClassID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertAgeClass(resp.AgeClass);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.AgeClass> CreateAgeClass(CupObjects.AgeClass ageClass)
        {
            try
            {
                // The argument is converted to the Rest type inside the try block, and the
                // server's reply is converted back, so the returned object reflects what the
                // server stored.
                var resp = await _Client.CreateAgeClassAsync(new Rest.CreateAgeClassRequest { SessionID = SessionID, AgeClass = Rest.Helper.ConvertAgeClass(ageClass) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertAgeClass(resp.AgeClass);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.AgeClass> UpdateAgeClass(CupObjects.AgeClass ageClass)
        {
            try
            {
                // Uses the same request shape as creation, with the AgeClass property; a
                // non-positive Result returns null, with the reason in LastError.
                var resp = await _Client.UpdateAgeClassAsync(new Rest.UpdateAgeClassRequest { SessionID = SessionID, AgeClass = Rest.Helper.ConvertAgeClass(ageClass) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertAgeClass(resp.AgeClass);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteAgeClass(int id)
        {
            try
            {
                // For example, a reply with Result 1 returns true, while Result 0 returns false
                // with LastResult 0 and LastError taken from ErrorMessage.
                var resp = await _Client.DeleteAgeClassAsync(new Rest.DeleteAgeClassRequest { SessionID = SessionID, AgeClassID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        #endregion

        #region Club

        public async System.Threading.Tasks.Task<List<CupObjects.Club>> GetClubs(DateTime? changedAfter)
        {
            try
            {
                // Clubs are listed with the same optional changedAfter filter; the list is read
                // from resp.Clubs.
                var resp = await _Client.GetClubsAsync(new Rest.GetClubsRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertClubs(resp.Clubs);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Club> GetClub(int id)
        {
            try
            {
                // The id is sent as ClubID; null comes back for a missing reply, a non-positive
                // Result or an exception.
                var resp = await _Client.GetClubAsync(new Rest.GetClubRequest { SessionID = SessionID, ClubID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertClub(resp.Club);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Club> CreateClub(CupObjects.Club club)
        {
            try
            {
                // The club is converted before sending and converted again from resp.Club on
                // success, so the caller gets a separate object carrying the server's values.
                var resp = await _Client.CreateClubAsync(new Rest.CreateClubRequest { SessionID = SessionID, Club = Rest.Helper.ConvertClub(club) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertClub(resp.Club);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Sends the club through UpdateClubAsync.
        /// </summary>
        public async System.Threading.Tasks.Task<CupObjects.Club> UpdateClub(CupObjects.Club club)
        {
            // As in every method here, the argument is converted inside the try block, so
            // conversion problems also end up in LastError with -99 instead of throwing.
            try
            {
                var resp = await _Client.UpdateClubAsync(new Rest.UpdateClubRequest { SessionID = SessionID, Club = Rest.Helper.ConvertClub(club) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertClub(resp.Club);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteClub(int id)
        {
            try
            {
                // The id is sent as ClubID; a true return needs a positive Result.
                var resp = await _Client.DeleteClubAsync(new Rest.DeleteClubRequest { SessionID = SessionID, ClubID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        #endregion

        #region Cup

        public async System.Threading.Tasks.Task<List<CupObjects.Cup>> GetCups(DateTime? changedAfter)
        {
            try
            {
                // Cups are listed with the optional changedAfter filter, and the list is taken
                // from resp.Cups.
                var resp = await _Client.GetCupsAsync(new Rest.GetCupsRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCups(resp.Cups);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Cup> GetCup(int id)
        {
            try
            {
                // The id is sent as CupID; a positive Result converts resp.Cup into a
                // CupObjects.Cup.
                var resp = await _Client.GetCupAsync(new Rest.GetCupRequest { SessionID = SessionID, CupID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCup(resp.Cup);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Cup> CreateCup(CupObjects.Cup cup)
        {
            try
            {
                // Returns the server's copy of the cup from resp.Cup rather than the object passed
                // in.
                var resp = await _Client.CreateCupAsync(new Rest.CreateCupRequest { SessionID = SessionID, Cup = Rest.Helper.ConvertCup(cup) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCup(resp.Cup);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Cup> UpdateCup(CupObjects.Cup cup)
        {
            try
            {
                // An update that the server refuses returns null, and the caller's object is left
                // exactly as it was passed.
                var resp = await _Client.UpdateCupAsync(new Rest.UpdateCupRequest { SessionID = SessionID, Cup = Rest.Helper.ConvertCup(cup) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCup(resp.Cup);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteCup(int id)
        {
            try
            {
                // The id is sent as CupID; only a positive Result produces true.
                var resp = await _Client.DeleteCupAsync(new Rest.DeleteCupRequest { SessionID = SessionID, CupID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Adding a cup member goes through AddMember2Async with an AddMemberRequest, and the
        /// reply's Member is converted back with ConvertCupMember.
        /// </summary>
        public async System.Threading.Tasks.Task<CupObjects.CupMember> AddCupMember(CupObjects.CupMember member)
        {
            try
            {
                var resp = await _Client.AddMember2Async(new Rest.AddMemberRequest { SessionID = SessionID, Member = Rest.Helper.ConvertCupMember(member) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCupMember(resp.Member);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> RemoveCupMember(int cupMemberID)
        {
            try
            {
                // The key here is the id of the cup membership itself (CupMemberID), passed to
                // RemoveMember2Async, not the member's own id.
                var resp = await _Client.RemoveMember2Async(new Rest.RemoveMemberRequest { SessionID = SessionID, CupMemberID = cupMemberID });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        public async System.Threading.Tasks.Task<CupObjects.CupMember> UpdateCupMember(CupObjects.CupMember member)
        {
            try
            {
                // Cup members are updated through UpdateMemberAsync with an
                // UpdateCupMemberRequest, while UpdateMember below uses UpdateMember2Async;
                // swapping them would send the wrong request type.
                var resp = await _Client.UpdateMemberAsync(new Rest.UpdateCupMemberRequest { SessionID = SessionID, Member = Rest.Helper.ConvertCupMember(member) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCupMember(resp.Member);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        #endregion

        #region Customers

        public async System.Threading.Tasks.Task<List<CupObjects.Customer>> GetCustomers(DateTime? changedAfter)
        {
            try
            {
                // Customers are listed with the optional changedAfter filter, and resp.Customers
                // is converted on success.
                var resp = await _Client.GetCustomersAsync(new Rest.GetCustomersRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCustomers(resp.Customers);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Customer> GetCustomer(int id)
        {
            try
            {
                // The id is sent as CustomerID; the single record comes from resp.Customer.
                var resp = await _Client.GetCustomerAsync(new Rest.GetCustomerRequest { SessionID = SessionID, CustomerID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCustomer(resp.Customer);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Customer> CreateCustomer(CupObjects.Customer customer)
        {
            try
            {
                // The customer is converted for the request, and the reply's Customer is converted
                // back; any failure returns null.
                var resp = await _Client.CreateCustomerAsync(new Rest.CreateCustomerRequest { SessionID = SessionID, Customer = Rest.Helper.ConvertCustomer(customer) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCustomer(resp.Customer);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Customer> UpdateCustomer(CupObjects.Customer customer)
        {
            try
            {
                // The returned customer reflects the server's state after the update, not the
                // argument.
                var resp = await _Client.UpdateCustomerAsync(new Rest.UpdateCustomerRequest { SessionID = SessionID, Customer = Rest.Helper.ConvertCustomer(customer) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCustomer(resp.Customer);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteCustomer(int id)
        {
            try
            {
                // The id is sent as CustomerID; a true return needs a positive Result.
                var resp = await _Client.DeleteCustomerAsync(new Rest.DeleteCustomerRequest { SessionID = SessionID, CustomerID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        #endregion

        #region Members

        public async System.Threading.Tasks.Task<List<CupObjects.Member>> GetMembers(DateTime? changedAfter)
        {
            try
            {
                // Members are listed with the optional changedAfter filter and converted with
                // ConvertMembers.
                var resp = await _Client.GetMembersAsync(new Rest.GetMembersRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertMembers(resp.Members);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Member> GetMember(int id)
        {
            try
            {
                // The id is sent as MemberID, and resp.Member is converted on success.
                var resp = await _Client.GetMemberAsync(new Rest.GetMemberRequest { SessionID = SessionID, MemberID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertMember(resp.Member);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Member> CreateMember(CupObjects.Member member)
        {
            try
            {
                // Creates a member through CreateMemberAsync and converts resp.Member back for the
                // caller.
                var resp = await _Client.CreateMemberAsync(new Rest.CreateMemberRequest { SessionID = SessionID, Member = Rest.Helper.ConvertMember(member) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertMember(resp.Member);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Member> UpdateMember(CupObjects.Member member)
        {
            try
            {
                // Member updates use UpdateMember2Async with an UpdateMemberRequest, the
                // counterpart of the cup member update that uses UpdateMemberAsync.
                var resp = await _Client.UpdateMember2Async(new Rest.UpdateMemberRequest { SessionID = SessionID, Member = Rest.Helper.ConvertMember(member) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertMember(resp.Member);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteMember(int id)
        {
            try
            {
                // The id is sent as MemberID; only a positive Result gives true.
                var resp = await _Client.DeleteMemberAsync(new Rest.DeleteMemberRequest { SessionID = SessionID, MemberID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        #endregion

        #region Competitions

        public async System.Threading.Tasks.Task<List<CupObjects.Competition>> GetCompetitions(int cupID, DateTime? changedAfter)
        {
            try
            {
                // cupID is always sent and scopes the list, while changedAfter may be null; both
                // go into GetCompetitionsRequest unchanged.
                var resp = await _Client.GetCompetitionsAsync(new Rest.GetCompetitionsRequest { SessionID = SessionID, CupID = cupID, ChangedAfter = changedAfter });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetitions(resp.Competitions);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<List<CupObjects.CompetitionMember>> GetCompetitionsByMember(int cupID, int memberID)
        {
            try
            {
                // Although the response property is named Competitions, it is converted with
                // ConvertCompetitionMembers, so the caller gets CompetitionMember objects for this
                // cup and member.
                var resp = await _Client.GetCompetitionsByMemberAsync(new Rest.GetCompetitionsByMemberRequest { SessionID = SessionID, CupID = cupID, MemberID = memberID });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetitionMembers(resp.Competitions);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Competition> GetCompetition(int id)
        {
            try
            {
                // The id is sent as CompetitionID, and resp.Competition is converted on success.
                var resp = await _Client.GetCompetitionAsync(new Rest.GetCompetitionRequest { SessionID = SessionID, CompetitionID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetition(resp.Competition);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Competition> CreateCompetition(CupObjects.Competition competition)
        {
            try
            {
                // The reply's Competition is converted back, so the caller receives the server's
                // version of the created competition.
                var resp = await _Client.CreateCompetitionAsync(new Rest.CreateCompetitionRequest { SessionID = SessionID, Competition = Rest.Helper.ConvertCompetition(competition) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetition(resp.Competition);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Competition> UpdateCompetition(CupObjects.Competition competition)
        {
            try
            {
                // Null on any failure; the caller's competition object is not touched.
                var resp = await _Client.UpdateCompetitionAsync(new Rest.UpdateCompetitionRequest { SessionID = SessionID, Competition = Rest.Helper.ConvertCompetition(competition) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetition(resp.Competition);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteCompetition(int id)
        {
            try
            {
                // The id is sent as CompetitionID; a true return needs a positive Result.
                var resp = await _Client.DeleteCompetitionAsync(new Rest.DeleteCompetitionRequest { SessionID = SessionID, CompetitionID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        #endregion

        #region Competition Results

        public async System.Threading.Tasks.Task<List<CupObjects.CompetitionResult>> GetCompetitionResults(int id, bool includeAll)
        {
            try
            {
                // The includeAll flag is forwarded unchanged with the competition id; its meaning
                // is decided by the server.
                var resp = await _Client.GetCompetitionResultsAsync(new Rest.GetCompetitionResultsRequest { SessionID = SessionID, CompetitionID = id, IncludeAll = includeAll });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetitionResults(resp.CompetitionResults);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.CompetitionResult> GetCompetitionResult(int id)
        {
            try
            {
                // The id is sent as CompetitionResultID, and resp.CompetitionResult is converted
                // on success.
                var resp = await _Client.GetCompetitionResultAsync(new Rest.GetCompetitionResultRequest { SessionID = SessionID, CompetitionResultID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetitionResult(resp.CompetitionResult);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Sends a whole list in one request, and on overall success returns one item per entry in
        /// the reply, pairing each converted result with its own Result code.
        /// </summary>
        public async System.Threading.Tasks.Task<List<CompetitionResult.CompetitionResult_ResultItem>> CreateCompetitionResult(List<CupObjects.CompetitionResult> competitionResults)
        {
            try
            {
                var resp = await _Client.CreateCompetitionResultAsync(new Rest.CreateCompetitionResultsRequest { SessionID = SessionID, CompetitionResults = Rest.Helper.ConvertCompetitionResults(competitionResults) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        List<CompetitionResult.CompetitionResult_ResultItem> lst = new List<CompetitionResult.CompetitionResult_ResultItem>();
                        // A positive overall Result with a null CompetitionResults list makes the
                        // foreach throw, and the catch turns that into a null return with -99.
                        foreach (var item in resp.CompetitionResults)
                        {
                            // Each per-item Result must be present; one missing value makes Value
                            // throw, and the whole batch then returns null even though the server
                            // accepted it.
                            lst.Add(new CompetitionResult.CompetitionResult_ResultItem { CompetitionResult = Rest.Helper.ConvertCompetitionResult(item.CompetitionResult), Result = item.Result.Value });
                        }
                        // For example, an overall Result of 1 with item codes 1 and -3 returns two
                        // items, with Result 1 and -3, so the caller must check each one.
                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<List<CompetitionResult.CompetitionResult_ResultItem>> UpdateCompetitionResult(List<CupObjects.CompetitionResult> competitionResults)
        {
            try
            {
                // Mirrors CreateCompetitionResult: the batch is converted in one call, and the
                // per-item codes are unpacked the same way on success.
                var resp = await _Client.UpdateCompetitionResultAsync(new Rest.UpdateCompetitionResultsRequest { SessionID = SessionID, CompetitionResults = Rest.Helper.ConvertCompetitionResults(competitionResults) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        List<CompetitionResult.CompetitionResult_ResultItem> lst = new List<CompetitionResult.CompetitionResult_ResultItem>();
                        // The same null cases apply as in creation: a missing list or a missing
                        // item Result loses the whole reply.
                        foreach (var item in resp.CompetitionResults)
                        {
                            lst.Add(new CompetitionResult.CompetitionResult_ResultItem { CompetitionResult = Rest.Helper.ConvertCompetitionResult(item.CompetitionResult), Result = item.Result.Value });
                        }
                        return lst;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteCompetitionResult(int id)
        {
            try
            {
                // The id is sent as CompetitionResultID; only a positive Result gives true.
                var resp = await _Client.DeleteCompetitionResultAsync(new Rest.DeleteCompetitionResultRequest { SessionID = SessionID, CompetitionResultID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }
        #endregion

        #region CompetitionEvaluation

        public async System.Threading.Tasks.Task<bool> CreateCompetitionEvaluation(int competitionID)
        {
            try
            {
                // Only a success flag comes back; the evaluation entries are not part of this
                // reply and are read with GetCompetitionEvaluation.
                var resp = await _Client.CreateCompetitionEvaluationAsync(new Rest.CreateCompetitionEvaluationRequest { SessionID = SessionID, CompetitionID = competitionID });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        public async System.Threading.Tasks.Task<List<CupObjects.CompetitionEvaluation>> GetCompetitionEvaluation(int competitionID)
        {
            try
            {
                // The entries are read from resp.Evaluation and converted with
                // ConvertCompetitionEvaluations; null means the call failed.
                var resp = await _Client.GetCompetitionEvaluationAsync(new Rest.GetCompetitionEvaluationRequest { SessionID = SessionID, CompetitionID = competitionID });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertCompetitionEvaluations(resp.Evaluation);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        #endregion

        #region Files

        public async System.Threading.Tasks.Task<List<CupObjects.Files>> GetFiles(int customerID, string folder)
        {
            try
            {
                // Both customerID and folder go into the request unchanged, and a null folder is
                // sent as null.
                var resp = await _Client.GetFilesAsync(new Rest.GetFilesRequest { SessionID = SessionID, CustomerID = customerID, Folder = folder });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertFiles(resp.Files);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Files> GetFile(int id)
        {
            try
            {
                // The id is sent as FileID; resp.File is converted with ConvertFile on success.
                var resp = await _Client.GetFileAsync(new Rest.GetFileRequest { SessionID = SessionID, FileID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertFile(resp.File);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Files> CreateFile(CupObjects.Files file)
        {
            try
            {
                // Only the Files object goes through this request; content transfer is done
                // separately by UploadFile and DownloadFile.
                var resp = await _Client.CreateFileAsync(new Rest.CreateFileRequest { SessionID = SessionID, File = Rest.Helper.ConvertFile(file) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertFile(resp.File);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<CupObjects.Files> UpdateFile(CupObjects.Files file)
        {
            try
            {
                // Returns the server's version of the file record from resp.File, or null on any
                // failure.
                var resp = await _Client.UpdateFileAsync(new Rest.UpdateFileRequest { SessionID = SessionID, File = Rest.Helper.ConvertFile(file) });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return Rest.Helper.ConvertFile(resp.File);
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return null;
        }

        public async System.Threading.Tasks.Task<bool> DeleteFile(int id)
        {
            try
            {
                // The id is sent as FileID; a true return needs a positive Result.
                var resp = await _Client.DeleteFileAsync(new Rest.DeleteFileRequest { SessionID = SessionID, FileID = id });
                if (resp != null)
                {
                    SetResult(resp);
                    if (resp.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SetResult(ex);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Runs synchronously through the Client class with the stored server and SessionID,
        /// outside any try block, so exceptions reach the caller and LastResult and LastError are
        /// not updated.
        /// </summary>
        public bool UploadFile(int id, string filename)
        {
            return Client.UploadFile(_server, SessionID, id, filename);
        }

        /// <summary>
        /// Also bypasses the generated client and SetResult; exceptions from Client.DownloadFile
        /// surface when the caller awaits the task, and the returned bytes are passed through as
        /// received.
        /// </summary>
        public async System.Threading.Tasks.Task<byte[]> DownloadFile(int id)
        {
            return await Client.DownloadFile(_server, SessionID, id);
        }

        #endregion

    }
}
