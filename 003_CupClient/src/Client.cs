/*
 * Wraps nine generated service proxies behind one object that also holds a session ID and the
 * outcome of the latest call. The constructor points each proxy at the server address plus a
 * per-service path. Login stores the session ID the server hands back, every later request carries
 * it, and Logout clears it. Each wrapper sends one request, copies the response's Result and
 * ErrorMessage (or the exception text) into LastResult and LastError through SetResult, and
 * returns the payload only when Result is positive, otherwise null or false. File contents go over
 * plain HTTP to the Upload and Files paths with the session in a SessID cookie, and Dispose closes
 * all proxies.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;

using System.Threading.Tasks;
using CupClient.AgeClass;
using CupClient.Cup;
using CupClient.Club;
using CupClient.Member;
using CupClient.CompetitionResult;
using CupClient.Files;
using CupClient.Competition;
using CupClient.Customer;
using CupClient.User;

using CupObjects;

namespace CupClient
{
    /// <summary>
    /// The client is stateful: SessionID, LastResult and LastError are plain fields shared by every
    /// wrapper. Until Login succeeds or a caller assigns SessionID, requests go out with a null
    /// session ID.
    /// </summary>
    public class Client : IClient, IDisposable
    {
        /// <summary>
        /// The proxies are protected, so a derived class can call them directly. Each one is
        /// created once in the constructor, reused by every call to its service, and closed in
        /// Dispose.
        /// </summary>
        protected CupClient.User.UserSvcClient UserClient;
        protected CupClient.Cup.CupSvcClient CupClient;
        protected CupClient.Club.ClubSvcClient ClubClient;
        protected CupClient.Member.MemberSvcClient MemberClient;
        protected CupClient.AgeClass.AgeClassSvcClient AgeClassClient;
        protected CupClient.Competition.CompetitionSvcClient CompetitionClient;
        protected CupClient.Customer.CustomerSvcClient CustomerClient;
        protected CupClient.CompetitionResult.CompetitionResultSvcClient CompetitionResultClient;
        protected CupClient.Files.FileSvcClient FilesClient;



        /// <summary>
        /// Backing field for SessionID. It is copied into every request object the wrappers build
        /// and into the SessID cookie of the HTTP transfers.
        /// </summary>
        private string _sessionID;
        /// <summary>
        /// The setter is public, so a session ID can be assigned without calling Login. Within this
        /// class only Login (on a positive Result) and Logout (on a positive Result) change it.
        /// </summary>
        public string SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }

        /// <summary>
        /// The address given to the constructor, kept so that the instance UploadFile and
        /// DownloadFile can build their URLs from the same base as the proxies.
        /// </summary>
        private string _server;

        /// <summary>
        /// Starts as an empty string, and LastResult starts at 0. Both change only through the two
        /// SetResult overloads, so they describe the most recent call that either got a non-null
        /// response or threw.
        /// </summary>
        private string _LastError = "";
        public string LastError 
        {
            get { return _LastError; }
            private set { _LastError = value; } 
        }

        /// <summary>
        /// Values stored here are the server's Result, where the wrappers treat anything above 0 as
        /// success, or -99 for an exception caught in a wrapper. Because it is a single field,
        /// several calls running at once leave whichever finished last.
        /// </summary>
        private int _LastResult = 0;
        public int LastResult
        {
            get { return _LastResult; }
            private set { _LastResult = value; } 
        }
        /// <summary>
        /// useHTTPS only chooses between the HTTPS and the HTTP binding of each proxy; the scheme
        /// of the address itself comes from server. The server string is joined as given: with
        /// server S, the user proxy talks to S/UserSvc/ and the file proxy to S/FileSvc/.
        /// </summary>
        public Client( string server, bool useHTTPS)
        {
            _server = server;
            // The endpoint enum is reached through global:: because, inside this class, an
            // expression starting with CupClient resolves to the CupClient field rather than the
            // namespace. Each following line repeats the same shape for one service: binding
            // chosen by useHTTPS, address built from server, the service name and a trailing
            // slash.
            UserClient = new CupClient.User.UserSvcClient(useHTTPS?global::CupClient.User.UserSvcClient.EndpointConfiguration.BasicHttpsBinding_IUserSvc: global::CupClient.User.UserSvcClient.EndpointConfiguration.BasicHttpBinding_IUserSvc, server +"/UserSvc/");
            CupClient = new CupClient.Cup.CupSvcClient(useHTTPS ? global::CupClient.Cup.CupSvcClient.EndpointConfiguration.BasicHttpsBinding_ICupSvc : global::CupClient.Cup.CupSvcClient.EndpointConfiguration.BasicHttpBinding_ICupSvc, server + "/CupSvc/");
            ClubClient = new CupClient.Club.ClubSvcClient(useHTTPS ? global::CupClient.Club.ClubSvcClient.EndpointConfiguration.BasicHttpsBinding_IClubSvc : global::CupClient.Club.ClubSvcClient.EndpointConfiguration.BasicHttpBinding_IClubSvc, server + "/ClubSvc/");
            MemberClient = new CupClient.Member.MemberSvcClient(useHTTPS ? global::CupClient.Member.MemberSvcClient.EndpointConfiguration.BasicHttpsBinding_IMemberSvc : global::CupClient.Member.MemberSvcClient.EndpointConfiguration.BasicHttpBinding_IMemberSvc, server + "/MemberSvc/");
            AgeClassClient = new CupClient.AgeClass.AgeClassSvcClient(useHTTPS ? global::CupClient.AgeClass.AgeClassSvcClient.EndpointConfiguration.BasicHttpsBinding_IAgeClassSvc : global::CupClient.AgeClass.AgeClassSvcClient.EndpointConfiguration.BasicHttpBinding_IAgeClassSvc, server + "/AgeClassSvc/");
            CompetitionClient = new CupClient.Competition.CompetitionSvcClient(useHTTPS ? global::CupClient.Competition.CompetitionSvcClient.EndpointConfiguration.BasicHttpsBinding_ICompetitionSvc : global::CupClient.Competition.CompetitionSvcClient.EndpointConfiguration.BasicHttpBinding_ICompetitionSvc, server + "/CompetitionSvc/");
            CustomerClient = new CupClient.Customer.CustomerSvcClient(useHTTPS ? global::CupClient.Customer.CustomerSvcClient.EndpointConfiguration.BasicHttpsBinding_ICustomerSvc : global::CupClient.Customer.CustomerSvcClient.EndpointConfiguration.BasicHttpBinding_ICustomerSvc, server + "/CustomerSvc/");
            CompetitionResultClient = new CupClient.CompetitionResult.CompetitionResultSvcClient(useHTTPS ? global::CupClient.CompetitionResult.CompetitionResultSvcClient.EndpointConfiguration.BasicHttpsBinding_ICompetitionResultSvc : global::CupClient.CompetitionResult.CompetitionResultSvcClient.EndpointConfiguration.BasicHttpBinding_ICompetitionResultSvc, server + "/CompetitionResultSvc/");
            FilesClient = new CupClient.Files.FileSvcClient(useHTTPS ? global::CupClient.Files.FileSvcClient.EndpointConfiguration.BasicHttpsBinding_IFileSvc : global::CupClient.Files.FileSvcClient.EndpointConfiguration.BasicHttpBinding_IFileSvc, server + "/FileSvc/");
        }

        /// <summary>
        /// Each Close waits for the channel to shut down and can throw, for example on a faulted
        /// channel. Such a proxy is aborted instead, so the remaining proxies are still closed.
        /// </summary>
        public void Dispose()
        {
            Close(UserClient);
            Close(CupClient);
            Close(ClubClient);
            Close(MemberClient);
            Close(AgeClassClient);
            Close(CompetitionClient);
            Close(CustomerClient);
            Close(CompetitionResultClient);
            Close(FilesClient);
        }
        /// <summary>
        /// Only CommunicationException and TimeoutException are turned into Abort. Any other
        /// exception from Close leaves Dispose at that point, and the proxies after it in the list
        /// are not closed.
        /// </summary>
        private static void Close(System.ServiceModel.ICommunicationObject proxy)
        {
            try { proxy.Close(); }
            catch (System.ServiceModel.CommunicationException) { proxy.Abort(); }
            catch (TimeoutException) { proxy.Abort(); }
        }
        private static bool ServerCertificateCustomValidation(HttpRequestMessage requestMessage, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslErrors)
        {
            return sslErrors == System.Net.Security.SslPolicyErrors.None;
        }
        /// <summary>
        /// Takes object because each proxy namespace generates its own unrelated ResponseBase type
        /// with the same Result and ErrorMessage members. The chain tests them one after another
        /// and copies from the first match. A null argument, or a type outside these nine, leaves
        /// LastResult and LastError unchanged.
        /// </summary>
        private void SetResult(object r )
        {
            if( r != null)
            {
                // The pattern both tests and casts. Each branch binds its own variable because the
                // nine ResponseBase types share no common base that this code could use.
                if (r is CupClient.User.ResponseBase rb)
                {
                    LastResult = rb.Result;
                    LastError = rb.ErrorMessage;
                }
                else if (r is CupClient.Cup.ResponseBase rc)
                {
                    LastResult = rc.Result;
                    LastError = rc.ErrorMessage;
                }
                else if (r is CupClient.Club.ResponseBase rcl)
                {
                    LastResult = rcl.Result;
                    LastError = rcl.ErrorMessage;
                }
                else if (r is CupClient.Member.ResponseBase rm)
                {
                    LastResult = rm.Result;
                    LastError = rm.ErrorMessage;
                }
                else if (r is CupClient.AgeClass.ResponseBase ra)
                {
                    LastResult = ra.Result;
                    LastError = ra.ErrorMessage;
                }
                else if (r is CupClient.Competition.ResponseBase re)
                {
                    LastResult = re.Result;
                    LastError = re.ErrorMessage;
                }
                else if (r is CupClient.Customer.ResponseBase rid)
                {
                    LastResult = rid.Result;
                    LastError = rid.ErrorMessage;
                }
                else if (r is CupClient.CompetitionResult.ResponseBase rev)
                {
                    LastResult = rev.Result;
                    LastError = rev.ErrorMessage;
                }
                else if (r is CupClient.Files.ResponseBase rf)
                {
                    LastResult = rf.Result;
                    LastError = rf.ErrorMessage;
                }
            }
        }
        /// <summary>
        /// Example: a call that throws with message A, wrapping an inner exception with message B,
        /// leaves LastResult at -99 and LastError as A, a carriage return and line feed, then
        /// "Inner: B". Only the first inner level is added; deeper inner exceptions are not
        /// included.
        /// </summary>
        private void SetResult( Exception ex)
        {
            LastResult = -99;
            LastError = ex.Message;
            if( ex.InnerException != null)
            {
                LastError += "\r\nInner: " + ex.InnerException.Message;
            }
        }

        /// <summary>
        /// Unlike the other wrappers, Login returns the whole response even when Result is zero or
        /// negative, so the caller can inspect it. Null comes back only for a null response or an
        /// exception.
        /// </summary>
        public async Task<CupClient.User.LoginResponse?> Login(string user, string password)
        {
            try
            {
                // The request carries only the credentials; no SessionID is sent, so a login works
                // whatever SessionID currently holds.
                var res = await UserClient.LoginAsync(new LoginRequest { Username = user, Password = password });
                if( res != null)
                {
                    SetResult(res);
                    // The session ID is taken over only on a positive Result. A failed login
                    // therefore keeps any earlier session ID in place instead of clearing it.
                    if( res.Result > 0)
                    {
                        SessionID = res.SessionID;
                    }
                    return res;
                }
            }
            catch( Exception e)
            {
                SetResult( e );
                Trace.WriteLine( e.Message );
            }
            return null;
        }
        
        /// <summary>
        /// Sends the current SessionID and clears it only when the server answers with a positive
        /// Result. A non-positive result, a null response or an exception all return false and keep
        /// the session ID, so a second Logout sends the same one again.
        /// </summary>
        public async Task<bool> Logout()
        {
            try
            {
                LogoutResponse res = await UserClient.LogoutAsync(new LogoutRequest { SessionID = SessionID });
                if (res != null)
                {
                    SetResult(res);
                    if( res.Result > 0)
                    {
                        SessionID = null;
                        return true;
                    }
                }
                // Reached for a null response or a non-positive Result. In the null case
                // LastResult and LastError still describe the previous call.
                return false;
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns the server's Result code itself rather than a bool or an object, so the caller
        /// gets the exact status. The value -10 marks both a null response and an exception. After
        /// an exception LastResult is -99 while the return value is -10; after a null response
        /// LastResult keeps its earlier value.
        /// </summary>
        public async Task<int> ChangePassword(string oldPassword, string newPassword)
        {
            try
            {
                var res = await UserClient.ChangePasswordAsync(new ChangePasswordRequest { SessionID = SessionID , OldPassword = oldPassword, NewPassword = newPassword });
                if (res != null)
                {
                    SetResult(res);
                    return res.Result;

                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            // Shared fall-through for a null response and for a caught exception.
            return -10;
        }

        /// <summary>
        /// changedAfter goes into the request as is, null included. This pattern repeats through
        /// the rest of the class. A null response skips SetResult, so LastResult and LastError keep
        /// the previous call's outcome. A Result of 0 or below returns null, with the server's
        /// message in LastError. An exception returns null with LastResult at -99 and the message
        /// also written to Trace.
        /// </summary>
        public async Task<List<CupObjects.User>?> GetUsers( DateTime? changedAfter)
        {
            try
            {
                var res = await UserClient.GetUsersAsync(new GetUsersRequest { SessionID = SessionID, ChangedAfter = changedAfter});
                // Only a non-null response is passed to SetResult. The null check also guards the
                // Result read on the next lines.
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Users;
                    }
                }
            }
            catch( Exception e )
            {
                SetResult( e );
                Trace.WriteLine(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Fetches one user by ID. A null return is ambiguous on its own: LastResult tells a server
        /// refusal (its own code) from an exception (-99) or an unset state after a null response.
        /// </summary>
        public async Task<CupObjects.User?> GetUser(int id)
        {
            try
            {
                var res = await UserClient.GetUserAsync(new GetUserRequest { SessionID = SessionID, UserID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.User;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// The returned user is res.User taken from the response, not the argument, and it is
        /// returned only for a positive Result.
        /// </summary>
        public async Task<CupObjects.User?> CreateUser(CupObjects.User user)
        {
            try
            {
                var res = await UserClient.CreateUserAsync(new CreateUserRequest { SessionID = SessionID, User = user });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.User;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateUser, with an UpdateUserRequest. The caller's object is sent, and the
        /// object coming back is the one in the response.
        /// </summary>
        public async Task<CupObjects.User?> UpdateUser(CupObjects.User user)
        {
            try
            {
                var res = await UserClient.UpdateUserAsync(new UpdateUserRequest { SessionID = SessionID, User = user });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.User;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }

        /// <summary>
        /// True only for a positive Result. False alone does not separate a refused delete from a
        /// transport failure; LastResult does, with -99 meaning an exception.
        /// </summary>
        public async Task<bool> DeleteUser(int id)
        {
            try
            {
                var res = await UserClient.DeleteUserAsync(new DeleteUserRequest { SessionID = SessionID, UserID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Same list-fetch pattern as GetUsers, filtered by changedAfter, returning the UserGroups
        /// member of the response.
        /// </summary>
        public async Task<List<CupObjects.UserGroup>?> GetUserGroups(DateTime? changedAfter)
        {
            try
            {
                var res = await UserClient.GetUserGroupsAsync(new GetUserGroupsRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.UserGroups;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// The request and response name the group member Group, not UserGroup. The returned group
        /// comes from res.Group.
        /// </summary>
        public async Task<CupObjects.UserGroup?> CreateUserGroup(CupObjects.UserGroup userGroup)
        {
            try
            {
                var res = await UserClient.CreateUserGroupAsync(new CreateUserGroupRequest { SessionID = SessionID, Group = userGroup });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Group;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Mirrors CreateUserGroup with an UpdateUserGroupRequest; the group is returned only when
        /// Result is positive.
        /// </summary>
        public async Task<CupObjects.UserGroup?> UpdateUserGroup(CupObjects.UserGroup userGroup)
        {
            try
            {
                var res = await UserClient.UpdateUserGroupAsync(new UpdateUserGroupRequest { SessionID = SessionID, Group = userGroup });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Group;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes by UserGroupID. As with the other deletes, the bool reports only whether Result
        /// was positive.
        /// </summary>
        public async Task<bool> DeleteUserGroup(int id)
        {
            try
            {
                var res = await UserClient.DeleteUserGroupAsync(new DeleteUserGroupRequest { SessionID = SessionID, UserGroupID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;

        }
        /// <summary>
        /// customerID, objType and objID are nullable filters passed through unchanged, and limit
        /// is sent exactly as given. This returns null on the same paths as the other list fetches:
        /// null response, non-positive Result or exception.
        /// </summary>
        public async Task<List<CupObjects.ChangeLog>> GetLogs(int? customerID, int? objType, int? objID, int limit)
        {
            try
            {
                // Goes through the user service proxy, like the other user and group operations,
                // and carries the session ID together with the three filters and the limit.
                var res = await UserClient.GetLogsAsync(new GetLogsRequest { SessionID = SessionID, 
                                                                            CustomerID = customerID, 
                                                                            ObjType = objType, 
                                                                            ObjID = objID, 
                                                                            Limit = limit });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.ChangeLogs;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Age classes use the same changedAfter list pattern as users, through the age class
        /// proxy.
        /// </summary>
        public async Task<List<CupObjects.AgeClass>?> GetAgeClasses(DateTime? changedAfter)
        {
            try
            {
                var res = await AgeClassClient.GetAgeClassesAsync(new GetAgeClassesRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.AgeClasses;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Looks up one age class by AgeClassID and returns res.AgeClass on a positive Result.
        /// </summary>
        public async Task<CupObjects.AgeClass?> GetAgeClass(int id)
        {
            try
            {
                var res = await AgeClassClient.GetAgeClassAsync(new GetAgeClassRequest { SessionID = SessionID, AgeClassID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.AgeClass;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns the AgeClass from the response rather than the argument, and only on a positive
        /// Result.
        /// </summary>
        public async Task<CupObjects.AgeClass?> CreateAgeClass(CupObjects.AgeClass ageClass)
        {
            try
            {
                var res = await AgeClassClient.CreateAgeClassAsync(new CreateAgeClassRequest { SessionID = SessionID, AgeClass = ageClass });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.AgeClass;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateAgeClass, with an UpdateAgeClassRequest.
        /// </summary>
        public async Task<CupObjects.AgeClass?> UpdateAgeClass(CupObjects.AgeClass ageClass)
        {
            try
            {
                var res = await AgeClassClient.UpdateAgeClassAsync(new UpdateAgeClassRequest { SessionID = SessionID, AgeClass = ageClass });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.AgeClass;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes by AgeClassID; false covers a refused delete, a null response and an exception
        /// alike.
        /// </summary>
        public async Task<bool> DeleteAgeClass(int id)
        {
            try
            {
                var res = await AgeClassClient.DeleteAgeClassAsync(new DeleteAgeClassRequest { SessionID = SessionID, AgeClassID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;

        }
        /// <summary>
        /// Club list through the club proxy, filtered by changedAfter, returned only when Result is
        /// positive.
        /// </summary>
        public async Task<List<CupObjects.Club>?> GetClubs(DateTime? changedAfter)
        {
            try
            {
                var res = await ClubClient.GetClubsAsync(new GetClubsRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Clubs;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Single club by ClubID. LastResult separates a server refusal from an exception when this
        /// returns null.
        /// </summary>
        public async Task<CupObjects.Club?> GetClub(int id)
        {
            try
            {
                var res = await ClubClient.GetClubAsync(new GetClubRequest { SessionID = SessionID, ClubID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Club;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Sends the club and returns res.Club from the response on a positive Result.
        /// </summary>
        public async Task<CupObjects.Club?> CreateClub(CupObjects.Club club)
        {
            try
            {
                var res = await ClubClient.CreateClubAsync(new CreateClubRequest { SessionID = SessionID, Club = club });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Club;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateClub, with an UpdateClubRequest.
        /// </summary>
        public async Task<CupObjects.Club?> UpdateClub(CupObjects.Club club)
        {
            try
            {
                var res = await ClubClient.UpdateClubAsync(new UpdateClubRequest { SessionID = SessionID, Club = club });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Club;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes by ClubID; only a positive Result yields true.
        /// </summary>
        public async Task<bool> DeleteClub(int id)
        {
            try
            {
                var res = await ClubClient.DeleteClubAsync(new DeleteClubRequest { SessionID = SessionID, ClubID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }

        /// <summary>
        /// Cup list through the cup proxy, which also handles cup memberships further down.
        /// </summary>
        public async Task<List<CupObjects.Cup>?> GetCups(DateTime? changedAfter)
        {
            try
            {
                var res = await CupClient.GetCupsAsync(new GetCupsRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Cups;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Single cup by CupID, returned from res.Cup on a positive Result.
        /// </summary>
        public async Task<CupObjects.Cup?> GetCup(int id)
        {
            try
            {
                var res = await CupClient.GetCupAsync(new GetCupRequest { SessionID = SessionID, CupID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Cup;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Sends the cup and returns the one from the response, not the argument.
        /// </summary>
        public async Task<CupObjects.Cup?> CreateCup(CupObjects.Cup cup)
        {
            try
            {
                var res = await CupClient.CreateCupAsync(new CreateCupRequest { SessionID = SessionID, Cup = cup } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Cup;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateCup, with an UpdateCupRequest.
        /// </summary>
        public async Task<CupObjects.Cup?> UpdateCup(CupObjects.Cup cup)
        {
            try
            {
                var res = await CupClient.UpdateCupAsync(new UpdateCupRequest { SessionID = SessionID, Cup = cup } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Cup;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes by CupID; the bool reflects only whether Result was positive.
        /// </summary>
        public async Task<bool> DeleteCup(int id)
        {
            try
            {
                var res = await CupClient.DeleteCupAsync(new DeleteCupRequest { SessionID = SessionID, CupID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }
        /// <summary>
        /// Adds a CupMember through the cup proxy's AddMemberAsync, not through the member proxy.
        /// The returned entry is res.Member from the response.
        /// </summary>
        public async Task<CupObjects.CupMember?> AddCupMember(CupObjects.CupMember member)
        {
            try
            {
                var res = await CupClient.AddMemberAsync(new AddMemberRequest { SessionID = SessionID, Member = member });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Member;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Removes by CupMemberID, the ID of the membership entry. The argument is not a member ID
        /// from the member service.
        /// </summary>
        public async Task<bool> RemoveCupMember(int cupMemberID)
        {
            try
            {
                var res = await CupClient.RemoveMemberAsync(new RemoveMemberRequest { SessionID = SessionID, CupMemberID = cupMemberID });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }
        /// <summary>
        /// Uses an UpdateCupMemberRequest on the cup proxy and returns the CupMember from the
        /// response on a positive Result.
        /// </summary>
        public async Task<CupObjects.CupMember?> UpdateCupMember(CupObjects.CupMember member)
        {
            try
            {
                var res = await CupClient.UpdateMemberAsync(new UpdateCupMemberRequest { SessionID = SessionID, Member = member });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Member;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Customer list through the customer proxy, filtered by changedAfter.
        /// </summary>
        public async Task<List<CupObjects.Customer>?> GetCustomers(DateTime? changedAfter)
        {
            try
            {
                var res = await CustomerClient.GetCustomersAsync(new GetCustomersRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Customers;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Single customer by CustomerID, returned only for a positive Result.
        /// </summary>
        public async Task<CupObjects.Customer?> GetCustomer(int id)
        {
            try
            {
                var res = await CustomerClient.GetCustomerAsync(new GetCustomerRequest { SessionID = SessionID, CustomerID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Customer;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Sends the customer and returns res.Customer from the response.
        /// </summary>
        public async Task<CupObjects.Customer?> CreateCustomer(CupObjects.Customer customer)
        {
            try
            {
                var res = await CustomerClient.CreateCustomerAsync(new CreateCustomerRequest { SessionID = SessionID, Customer = customer } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Customer;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateCustomer, with an UpdateCustomerRequest.
        /// </summary>
        public async Task<CupObjects.Customer?> UpdateCustomer(CupObjects.Customer customer)
        {
            try
            {
                var res = await CustomerClient.UpdateCustomerAsync(new UpdateCustomerRequest { SessionID = SessionID, Customer = customer } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Customer;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes by CustomerID; only a positive Result yields true.
        /// </summary>
        public async Task<bool> DeleteCustomer(int id)
        {
            try
            {
                var res = await CustomerClient.DeleteCustomerAsync(new DeleteCustomerRequest { SessionID = SessionID, CustomerID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }
        /// <summary>
        /// Member list through the member proxy, filtered by changedAfter.
        /// </summary>
        public async Task<List<CupObjects.Member>?> GetMembers(DateTime? changedAfter)
        {
            try
            {
                var res = await MemberClient.GetMembersAsync(new GetMembersRequest { SessionID = SessionID, ChangedAfter = changedAfter });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Members;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Single member by MemberID, from res.Member on a positive Result.
        /// </summary>
        public async Task<CupObjects.Member?> GetMember(int id)
        {
            try
            {
                var res = await MemberClient.GetMemberAsync(new GetMemberRequest { SessionID = SessionID, MemberID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Member;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Sends the member and returns the Member carried in the response.
        /// </summary>
        public async Task<CupObjects.Member?> CreateMember(CupObjects.Member member)
        {
            try
            {
                var res = await MemberClient.CreateMemberAsync(new CreateMemberRequest { SessionID = SessionID, Member = member });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Member;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateMember, with an UpdateMemberRequest.
        /// </summary>
        public async Task<CupObjects.Member?> UpdateMember(CupObjects.Member member)
        {
            try
            {
                var res = await MemberClient.UpdateMemberAsync(new UpdateMemberRequest { SessionID = SessionID, Member = member });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Member;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes by MemberID through the member proxy. Removing a member from a cup is
        /// RemoveCupMember instead.
        /// </summary>
        public async Task<bool> DeleteMember(int id)
        {
            try
            {
                var res = await MemberClient.DeleteMemberAsync(new DeleteMemberRequest { SessionID = SessionID, MemberID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }
        /// <summary>
        /// Unlike the other list fetches, this one also needs cupID, which is sent alongside
        /// changedAfter in the same request.
        /// </summary>
        public async Task<List<CupObjects.Competition>?> GetCompetitions(int cupID, DateTime? changedAfter)
        {
            try
            {
                var res = await CompetitionClient.GetCompetitionsAsync(new GetCompetitionsRequest { SessionID = SessionID, CupID = cupID, ChangedAfter = changedAfter } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Competitions;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Returns CompetitionMember entries for one member within one cup; both IDs go into the
        /// request. There is no changedAfter filter here.
        /// </summary>
        public async Task<List<CupObjects.CompetitionMember>?> GetCompetitionsByMember(int cupID, int memberID)
        {
            try
            {
                var res = await CompetitionClient.GetCompetitionsByMemberAsync(new GetCompetitionsByMemberRequest { SessionID = SessionID, CupID = cupID, MemberID = memberID });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Competitions;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Single competition by CompetitionID, returned from res.Competition on a positive Result.
        /// </summary>
        public async Task<CupObjects.Competition?> GetCompetition(int id)
        {
            try
            {
                var res = await CompetitionClient.GetCompetitionAsync(new GetCompetitionRequest { SessionID = SessionID, CompetitionID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Competition;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Sends the competition and returns the one from the response.
        /// </summary>
        public async Task<CupObjects.Competition?> CreateCompetition(CupObjects.Competition competition)
        {
            try
            {
                var res = await CompetitionClient.CreateCompetitionAsync(new CreateCompetitionRequest { SessionID = SessionID, Competition = competition } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Competition;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateCompetition, with an UpdateCompetitionRequest.
        /// </summary>
        public async Task<CupObjects.Competition?> UpdateCompetition(CupObjects.Competition competition)
        {
            try
            {
                var res = await CompetitionClient.UpdateCompetitionAsync(new UpdateCompetitionRequest { SessionID = SessionID, Competition = competition } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Competition;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes by CompetitionID; false covers a refusal, a null response and an exception.
        /// </summary>
        public async Task<bool> DeleteCompetition(int id)
        {
            try
            {
                var res = await CompetitionClient.DeleteCompetitionAsync(new DeleteCompetitionRequest { SessionID = SessionID, CompetitionID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }
        /// <summary>
        /// id is the CompetitionID whose results are fetched, and includeAll is passed through
        /// unchanged.
        /// </summary>
        public async Task<List<CupObjects.CompetitionResult>?> GetCompetitionResults(int id, bool includeAll)
        {
            try
            {
                var res = await CompetitionResultClient.GetCompetitionResultsAsync(new GetCompetitionResultsRequest { SessionID = SessionID, CompetitionID = id, IncludeAll = includeAll } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.CompetitionResults;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Here id is a single CompetitionResultID, unlike GetCompetitionResults, where it is the
        /// competition's ID.
        /// </summary>
        public async Task<CupObjects.CompetitionResult?> GetCompetitionResult(int id)
        {
            try
            {
                var res = await CompetitionResultClient.GetCompetitionResultAsync(new GetCompetitionResultRequest { SessionID = SessionID, CompetitionResultID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.CompetitionResult;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// The whole list goes out in one request. The answer is a list of
        /// CompetitionResult_ResultItem from the proxy namespace rather than CupObjects types,
        /// returned only when the overall Result is positive.
        /// </summary>
        public async Task<List<CupClient.CompetitionResult.CompetitionResult_ResultItem>?> CreateCompetitionResult(List<CupObjects.CompetitionResult> competitionResults)
        {
            try
            {
                var res = await CompetitionResultClient.CreateCompetitionResultsAsync(new CreateCompetitionResultsRequest { SessionID = SessionID, CompetitionResults = competitionResults } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.CompetitionResults;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same batch shape as CreateCompetitionResult, with UpdateCompetitionResultsRequest; one
        /// overall Result decides whether the item list comes back.
        /// </summary>
        public async Task<List<CupClient.CompetitionResult.CompetitionResult_ResultItem>?> UpdateCompetitionResult(List<CupObjects.CompetitionResult> competitionResults)
        {
            try
            {
                var res = await CompetitionResultClient.UpdateCompetitionResultsAsync(new UpdateCompetitionResultsRequest { SessionID = SessionID, CompetitionResults = competitionResults } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.CompetitionResults;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes one result by CompetitionResultID; batch deletion is not part of this wrapper.
        /// </summary>
        public async Task<bool> DeleteCompetitionResult(int id)
        {
            try
            {
                var res = await CompetitionResultClient.DeleteCompetitionResultAsync(new DeleteCompetitionResultRequest { SessionID = SessionID, CompetitionResultID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }
        /// <summary>
        /// Asks the result service to build an evaluation for one competition. The outcome is
        /// reported only as a bool, with details in LastResult and LastError.
        /// </summary>
        public async Task<bool> CreateCompetitionEvaluation(int competitionID)
        {
            try
            {
                var res = await CompetitionResultClient.CreateCompetitionEvaluationAsync(new CreateCompetitionEvaluationRequest { SessionID = SessionID, CompetitionID = competitionID } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }
        /// <summary>
        /// Reads the evaluation of one competition from res.Evaluation, returned only on a positive
        /// Result.
        /// </summary>
        public async Task<List<CupObjects.CompetitionEvaluation>?> GetCompetitionEvaluation(int competitionID)
        {
            try
            {
                var res = await CompetitionResultClient.GetCompetitionEvaluationAsync(new GetCompetitionEvaluationRequest { SessionID = SessionID, CompetitionID = competitionID } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Evaluation;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// File records, not their bytes, are listed by customerID and folder through the file
        /// proxy. The content moves through UploadFile and DownloadFile.
        /// </summary>
        public async Task<List<CupObjects.Files>?> GetFiles(int customerID, string folder)
        {
            try
            {
                var res = await FilesClient.GetFilesAsync(new GetFilesRequest { SessionID = SessionID, CustomerID = customerID, Folder = folder });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.Files;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Single file record by FileID, from res.File on a positive Result.
        /// </summary>
        public async Task<CupObjects.Files?> GetFile(int id)
        {
            try
            {
                var res = await FilesClient.GetFileAsync(new GetFileRequest { SessionID = SessionID, FileID = id });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.File;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Sends a Files record and returns the record from the response.
        /// </summary>
        public async Task<CupObjects.Files?> CreateFile(CupObjects.Files file)
        {
            try
            {
                var res = await FilesClient.CreateFileAsync(new CreateFileRequest { SessionID = SessionID, File = file });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.File;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same flow as CreateFile, with an UpdateFileRequest.
        /// </summary>
        public async Task<CupObjects.Files?> UpdateFile(CupObjects.Files file)
        {
            try
            {
                var res = await FilesClient.UpdateFileAsync(new UpdateFileRequest { SessionID = SessionID, File = file });
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return res.File;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Deletes a file record by FileID; only a positive Result yields true.
        /// </summary>
        public async Task<bool> DeleteFile(int id)
        {
            try
            {
                var res = await FilesClient.DeleteFileAsync(new DeleteFileRequest { SessionID = SessionID, FileID = id } );
                if (res != null)
                {
                    SetResult(res);
                    if (res.Result > 0)
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                SetResult(e);
                Trace.WriteLine(e.Message);
            }
            return false;
        }



        /// <summary>
        /// Uses the server address from the constructor and the current SessionID. Neither transfer
        /// method touches LastResult or LastError, so failures show only as false or null.
        /// </summary>
        public bool UploadFile(int id, string filename)
        {
            return UploadFile(_server, SessionID, id, filename);
        }
        /// <summary>
        /// Static, so it can run without a Client instance, given a server address and a session
        /// ID. Any exception, such as a missing local file or an HTTP error, is written to Trace
        /// and turns into false.
        /// </summary>
        public static bool UploadFile(string server, string sessionID, int id, string filename)
        {
            try
            {
                using WebClient webClient = new WebClient();
                // The session travels as a cookie named SessID. A null sessionID concatenates to
                // the bare name with an empty value.
                webClient.Headers.Add(HttpRequestHeader.Cookie, "SessID=" + sessionID);
                // Example: with server S and id 5 the target is S/Upload?id=5; the server string
                // is used as given.
                string url = server + "/Upload?id=" + id.ToString();
                // WebClient.UploadFile reads the local file and POSTs it as a multipart form,
                // returning the response body as bytes.
                byte[] responseArray = webClient.UploadFile(url, filename);
                // The body is decoded as UTF-8 and must equal "OK" exactly. Any other text,
                // including OK followed by a newline, counts as failure.
                String res = System.Text.Encoding.UTF8.GetString(responseArray);
                return res == "OK";
            }
            catch (Exception e) 
            {
                Trace.WriteLine( e.Message );
            }
            return false;
        }
        /// <summary>
        /// Instance form of the download, built from the constructor's server address and the
        /// current SessionID.
        /// </summary>
        public async Task<byte[]?> DownloadFile(int id)
        {
            return await DownloadFile(_server, SessionID, id);
        }
        /// <summary>
        /// Returns the whole response body as a byte array, or null on any failure. Unlike
        /// UploadFile, nothing is written to Trace.
        /// </summary>
        public static async Task<byte[]?> DownloadFile(string server, string sessionID, int id)
        {
            // Declared before the try and initialised to null so that the finally block can
            // dispose exactly the objects that were created before a failure.
            MemoryStream? ms=null;
            HttpResponseMessage? resp=null;
            HttpClient? httpClient = null;
            HttpRequestMessage? req = null;
            try
            {
                // Example: with server S and id 7 the GET goes to S/Files?id=7.
                string url = server + "/Files?id=" + id.ToString();
                httpClient = new HttpClient();
                req = new HttpRequestMessage(HttpMethod.Get, url);
                // The session travels as a cookie named SessID rather than in a request object, as
                // the service calls do. A null sessionID sends the bare name with no value.
                req.Headers.Add("Cookie", "SessID=" + sessionID);
                // Sends with the default completion option, so the body is buffered before
                // SendAsync returns.
                resp = await httpClient.SendAsync(req);
                // A non-success status throws here, which the catch turns into a null return
                // instead of returning the error page's bytes.
                resp.EnsureSuccessStatusCode();
                ms = new MemoryStream();
                await resp.Content.CopyToAsync(ms);
                // ToArray copies the bytes into a new array. Disposing the stream in finally,
                // which runs after this value is taken, leaves the returned array intact.
                return ms.ToArray();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Disposal runs in reverse order of creation and skips anything still null because
                // the try stopped early.
                if( ms != null) ms.Dispose();
                if( resp != null ) resp.Dispose();
                if( req != null) req.Dispose();
                if( httpClient != null) httpClient.Dispose();
            }
            // Reached only when something in the try threw, including a non-success status.
            return null;
        }
    }
}
