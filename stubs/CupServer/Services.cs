// Stand-in for the program's server: the records it holds in memory, the sessions, and the work
// behind every operation that CupClient.Client calls.
using System.Collections;
using System.Reflection;
using System.Text.Json;
using CupClient.CompetitionResult;
using CupObjects;

namespace CupServer
{
    /// <summary>
    /// The records by type, the sessions and the uploaded file contents. Most operations are
    /// answered from the shapes of their request and response types (see Generic); the others
    /// have their own methods. Callers hold the lock on this object.
    /// </summary>
    public class Services
    {
        private readonly Dictionary<Type, List<CupObject>> _records = new();
        private readonly Dictionary<string, int> _sessions = new();
        private readonly Dictionary<int, byte[]> _contents = new();
        private int _lastID;

        public Services(string seedFile)
        {
            var seed = JsonDocument.Parse(File.ReadAllText(seedFile), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip });
            foreach (var records in seed.RootElement.EnumerateObject())
            {
                var type = typeof(CupObject).Assembly.GetType("CupObjects." + records.Name);
                foreach (var item in records.Value.EnumerateArray())
                {
                    var o = (CupObject)item.Deserialize(type);
                    Stamp(o, null, 0);
                    Records(type).Add(o);
                }
            }
            _lastID = _records.Values.SelectMany(l => l).Max(o => o.ID);
        }

        /// <summary>
        /// Answers one operation with a new response of its type. Result is 1 on success; a
        /// refusal or a fault answers -1 with an ErrorMessage. Every operation but Login needs a
        /// session from Login.
        /// </summary>
        public object Call(string op, object request, Type responseType)
        {
            dynamic req = request, res = Activator.CreateInstance(responseType);
            res.Result = 1;
            try
            {
                string session = op == "Login" ? null : req.SessionID;
                var user = SessionUser(session);
                if (user == null && op != "Login")
                {
                    return Fail(res, "Die Sitzung ist ungültig oder abgelaufen. Bitte neu anmelden.");
                }
                switch (op)
                {
                    case "Login": Login(req, res); break;
                    case "Logout": _sessions.Remove(session); break;
                    case "ChangePassword": ChangePassword(req, res, user); break;
                    case "GetCompetitionsByMember": GetCompetitionsByMember(req, res); break;
                    case "CreateCompetitionResults":
                    case "UpdateCompetitionResults": SaveResults(op, req, res, user); break;
                    case "CreateCompetitionEvaluation": CreateCompetitionEvaluation(req.CompetitionID, res, user); break;
                    default: Generic(op, request, (object)res, user); break;
                }
            }
            catch (Exception e)
            {
                Fail(res, e.Message);
                res.StackTrace = e.ToString();
            }
            return res;
        }

        /// <summary>
        /// Stores the uploaded content of file record id and notes its name and length on the record.
        /// </summary>
        public bool Upload(string session, int id, string filename, byte[] content)
        {
            lock (this)
            {
                var user = SessionUser(session);
                var file = Find<Files>(id);
                if (user == null || file == null)
                {
                    return false;
                }
                Save(new Files(file) { Filename = filename, Length = content.Length }, user, "Upload", false);
                _contents[id] = content;
                return true;
            }
        }

        public byte[] Download(string session, int id)
        {
            lock (this)
            {
                return SessionUser(session) != null && _contents.TryGetValue(id, out var content) ? content : null;
            }
        }

        private void Login(dynamic req, dynamic res)
        {
            string username = req.Username, password = req.Password;
            var user = Of<User>().FirstOrDefault(u => u.Username == username && u.Password == password && !u.Disable);
            if (user == null)
            {
                Fail(res, "Benutzername oder Passwort ist falsch.");
                return;
            }
            var groups = Of<UserGroup>().Where(g => user.Groups.Contains(g.ID)).ToList();
            string session = Guid.NewGuid().ToString();
            _sessions[session] = user.ID;
            res.SessionID = session;
            res.User = user;
            res.IsAdmin = groups.Any(g => g.IsAdmin);
            res.CupRights = (uint)groups.Aggregate(0L, (r, g) => r | g.CupRights);
            res.CompetitionRights = (uint)groups.Aggregate(0L, (r, g) => r | g.CompetitionRights);
            res.MemberRights = (uint)groups.Aggregate(0L, (r, g) => r | g.MemberRights);
            res.FunctionalRights = (uint)groups.Aggregate(0L, (r, g) => r | g.FunctionalRights);
        }

        private void ChangePassword(dynamic req, dynamic res, User user)
        {
            if (user.Password != (string)req.OldPassword)
            {
                Fail(res, "Das bisherige Passwort ist falsch.");
                return;
            }
            Save(new User(user) { Password = req.NewPassword }, user, "ChangePassword", false);
        }

        /// <summary>
        /// The member's entries in the competitions of the cup.
        /// </summary>
        private void GetCompetitionsByMember(dynamic req, dynamic res)
        {
            int cupID = req.CupID, memberID = req.MemberID;
            res.Competitions = Of<Competition>().Where(c => c.CupID == cupID)
                .SelectMany(c => c.Members ?? new()).Where(m => m.MemberID == memberID).ToList();
        }

        /// <summary>
        /// Creates or updates each result on its own and answers one item per entry.
        /// </summary>
        private void SaveResults(string op, dynamic req, dynamic res, User user)
        {
            var items = new List<CompetitionResult_ResultItem>();
            foreach (CompetitionResult r in req.CompetitionResults)
            {
                var saved = (CompetitionResult)Save(r, user, op, op.StartsWith("Create"));
                items.Add(new CompetitionResult_ResultItem { Result = saved == null ? -1 : 1, CompetitionResult = saved ?? r });
            }
            res.CompetitionResults = items;
        }

        /// <summary>
        /// Ranks the competition's stored results by CompetitionResult's own values: time ascending,
        /// points and highest value descending, results without a value after those, disqualified
        /// ones last; equal results share a place. Replaces the competition's evaluation rows with
        /// one row per ranked member (for a team, one per team member, next to each other).
        /// </summary>
        private void CreateCompetitionEvaluation(int competitionID, dynamic res, User user)
        {
            var comp = Find<Competition>(competitionID);
            if (comp == null)
            {
                Fail(res, "Die Prüfung wurde nicht gefunden.");
                return;
            }
            var results = Of<CompetitionResult>().Where(r => r.CompetitionID == comp.ID).ToList();
            foreach (var r in results)
            {
                r.Competition = comp;
                foreach (var gr in r.GroupResults)
                {
                    gr.Group = comp.Groups.FirstOrDefault(g => g.ID == gr.CompetitionGroupID);
                    foreach (var sr in gr.StepResults)
                    {
                        sr.Step = gr.Group?.Steps.FirstOrDefault(s => s.ID == sr.CompetitionStepID);
                    }
                }
            }
            Func<CompetitionResult, double?> value = comp.CompByTime ? r => r.ResultTimeInSec : comp.CompByPoints ? r => r.ResultPoints : r => r.HighestStepValue;
            Func<CompetitionResult, (bool, bool, double)> rank = r => (r.Disqualify, value(r) == null, (comp.CompByTime ? 1 : -1) * (value(r) ?? 0));
            results = results.OrderBy(rank).ToList();

            var rows = Records(typeof(CompetitionEvaluation));
            rows.RemoveAll(e => ((CompetitionEvaluation)e).CompetitionID == comp.ID);
            var members = comp.Members ?? new();
            var place = 0;
            for (var i = 0; i < results.Count; i++)
            {
                var r = results[i];
                if (i == 0 || !rank(r).Equals(rank(results[i - 1])))
                {
                    place = i + 1;
                }
                var entrants = r.TeamID != null ? members.Where(m => m.TeamID == r.TeamID)
                    : members.Where(m => m.MemberID == r.MemberID).Take(1).DefaultIfEmpty(new CompetitionMember { MemberID = r.MemberID ?? 0 });
                foreach (var m in entrants)
                {
                    var cm = Of<CupMember>().FirstOrDefault(x => x.CupID == comp.CupID && x.MemberID == m.MemberID) ?? new CupMember();
                    rows.Add(new CompetitionEvaluation
                    {
                        ID = ++_lastID, CompetitionID = comp.ID, MemberID = m.MemberID, TeamID = r.TeamID,
                        TeamName = comp.Teams?.FirstOrDefault(t => t.ID == r.TeamID)?.Name ?? "", Place = place,
                        StartNumber = cm.StartNumber, FirstName = cm.FirstName ?? "", Name = cm.Name ?? "", Horse = m.HorseName ?? "",
                        Club = cm.Club ?? "", Handicap = cm.Handicap ?? false, Gender = cm.Gender ?? 0, Birth = cm.Birth ?? default,
                        Result = value(r) ?? 0, Faults = r.FaultCount, Disqualified = r.Disqualify,
                        CreateDate = DateTime.UtcNow, CreatedBy = user.ID
                    });
                }
            }
        }

        /// <summary>
        /// The operations that only read, store or remove records of one type:
        /// a request carrying a record creates it (Create, Add) or replaces it (Update);
        /// a response with a list answers the records of its type, filtered by ChangedAfter (on
        /// ModifyDate) and by every other request value that names a field of the record
        /// (CupID, CompetitionID, CustomerID, ObjType, ...), the newest first and at most Limit where
        /// the request has a Limit; a response with one record answers the record of the request's ID;
        /// otherwise the record that the request's ID names (UserGroupID, CupMemberID, ...) is removed.
        /// </summary>
        private void Generic(string op, object req, object res, User user)
        {
            var fields = req.GetType().GetProperties();
            var answers = res.GetType().GetProperties();
            var sent = fields.FirstOrDefault(p => typeof(CupObject).IsAssignableFrom(p.PropertyType));
            if (sent != null)
            {
                var o = Save((CupObject)sent.GetValue(req), user, op, !op.StartsWith("Update"));
                if (o == null)
                {
                    Fail(res, "Der Datensatz wurde nicht gefunden.");
                    return;
                }
                answers.First(p => p.PropertyType == sent.PropertyType).SetValue(res, Fill(o));
            }
            else if (answers.FirstOrDefault(p => p.PropertyType.IsGenericType) is PropertyInfo list)
            {
                var type = list.PropertyType.GetGenericArguments()[0];
                IEnumerable<CupObject> items = Records(type);
                foreach (var field in fields)
                {
                    var value = field.GetValue(req);
                    var property = type.GetProperty(field.Name);
                    if (field.Name == "ChangedAfter" && value != null)
                    {
                        items = items.Where(o => Modified(o) > ((DateTime)value).ToUniversalTime());
                    }
                    else if (property != null && value != null)
                    {
                        items = items.Where(o => Equals(property.GetValue(o), value));
                    }
                }
                if (fields.FirstOrDefault(f => f.Name == "Limit")?.GetValue(req) is int limit)
                {
                    items = items.Reverse().Take(limit > 0 ? limit : int.MaxValue);
                }
                var answer = (IList)Activator.CreateInstance(list.PropertyType);
                foreach (var o in items.ToList())
                {
                    answer.Add(Fill(o));
                }
                list.SetValue(res, answer);
            }
            else
            {
                var idField = fields.First(p => p.PropertyType == typeof(int));
                var id = (int)idField.GetValue(req);
                var one = answers.FirstOrDefault(p => typeof(CupObject).IsAssignableFrom(p.PropertyType));
                var name = "CupObjects." + idField.Name[..^2];
                var type = one?.PropertyType ?? typeof(CupObject).Assembly.GetType(name) ?? typeof(CupObject).Assembly.GetType(name + "s");
                var o = Records(type).FirstOrDefault(x => x.ID == id);
                if (o == null)
                {
                    Fail(res, "Der Datensatz wurde nicht gefunden.");
                }
                else if (one != null)
                {
                    one.SetValue(res, Fill(o));
                }
                else
                {
                    Records(type).Remove(o);
                    Log(o, null, user, ActionTypes.Delete, op);
                }
            }
        }

        /// <summary>
        /// Stores a new record under a new ID, or replaces the record of its ID (null when there is
        /// none), keeps the audit fields, numbers its new parts and writes the change log.
        /// </summary>
        private CupObject Save(CupObject o, User user, string op, bool create)
        {
            var records = Records(o.GetType());
            var old = create ? null : records.FirstOrDefault(x => x.ID == o.ID);
            if (!create && old == null)
            {
                return null;
            }
            if (create)
            {
                o.ID = ++_lastID;
                records.Add(o);
            }
            else
            {
                // A list sent as null is left as stored: the program sends only the record itself so.
                foreach (var p in o.GetType().GetProperties().Where(p => p.CanWrite && typeof(IEnumerable<CupObject>).IsAssignableFrom(p.PropertyType) && p.GetValue(o) == null))
                {
                    p.SetValue(o, p.GetValue(old));
                }
                records[records.IndexOf(old)] = o;
            }
            Stamp(o, old, user.ID);
            NumberParts(o);
            Log(o, old, user, create ? ActionTypes.Create : ActionTypes.Update, op);
            return o;
        }

        /// <summary>
        /// Gives the new parts of a record (groups and their steps, entries, teams, group and step
        /// results) an ID and the ID of the record they belong to.
        /// </summary>
        private void NumberParts(CupObject parent)
        {
            foreach (var p in parent.GetType().GetProperties().Where(p => typeof(IEnumerable<CupObject>).IsAssignableFrom(p.PropertyType)))
            {
                foreach (var part in (IEnumerable<CupObject>)p.GetValue(parent) ?? [])
                {
                    if (part.ID == 0)
                    {
                        part.ID = ++_lastID;
                    }
                    Set(part, parent.GetType().Name + "ID", parent.ID);
                    NumberParts(part);
                }
            }
        }

        private void Log(CupObject o, CupObject old, User user, ActionTypes action, string op)
        {
            Records(typeof(ChangeLog)).Add(new ChangeLog
            {
                ID = ++_lastID,
                CustomerID = o is Customer ? o.ID : (int?)Get(o, "CustomerID") ?? user.CustomerID,
                ObjType = (int)o.ObjectType,
                ObjID = o.ID,
                ObjName = Get(o, "Name") as string ?? "",
                UserID = user.ID,
                ChangeDate = DateTime.UtcNow,
                ActionType = action,
                Operation = op,
                Changes = (action == ActionTypes.Update ? o.GetChanges(old) : o.GetFullChanges()).ToJSON()
            });
        }

        /// <summary>
        /// Adds what the client reads with a record but the record does not store: a cup's members,
        /// a competition's results, entrants and age class, a cup member's competitions and fees,
        /// the file records behind Image, Tender and Certificate.
        /// </summary>
        private T Fill<T>(T o) where T : CupObject
        {
            switch (o)
            {
                case Cup c:
                    c.Members = Of<CupMember>().Where(m => m.CupID == c.ID).Select(m => Fill(m)).ToList();
                    c.MemberCount = c.Members.Count;
                    if (c.Image != null) c.ImageFile = Find<Files>(c.Image.Value);
                    if (c.Tender != null) c.TenderFile = Find<Files>(c.Tender.Value);
                    break;
                case Competition c:
                    c.Results = Of<CompetitionResult>().Where(r => r.CompetitionID == c.ID).ToList();
                    c.MemberCount = c.Members?.Count ?? 0;
                    foreach (var m in c.Members ?? new())
                    {
                        m.Member = Find<Member>(m.MemberID);
                        m.CupMember = Of<CupMember>().FirstOrDefault(x => x.CupID == c.CupID && x.MemberID == m.MemberID);
                    }
                    c.AgeClass = Find<AgeClass>(c.AgeClassID);
                    if (c.Certificate != null) c.CertificateFile = Find<Files>(c.Certificate.Value);
                    break;
                case CupMember m:
                    m.Member = Find<Member>(m.MemberID);
                    var entered = Of<Competition>().Where(c => c.CupID == m.CupID && c.Members != null && c.Members.Any(x => x.MemberID == m.MemberID)).ToList();
                    m.CompetitionCount = entered.Count;
                    m.TotalFee = entered.Sum(c => c.EntryFee);
                    break;
            }
            return o;
        }

        private User SessionUser(string session)
        {
            return session != null && _sessions.TryGetValue(session, out var id) ? Find<User>(id) : null;
        }

        private List<CupObject> Records(Type type)
        {
            return _records.TryGetValue(type, out var list) ? list : _records[type] = new List<CupObject>();
        }

        private IEnumerable<T> Of<T>() where T : CupObject
        {
            return Records(typeof(T)).Cast<T>();
        }

        private T Find<T>(int id) where T : CupObject
        {
            return Of<T>().FirstOrDefault(o => o.ID == id);
        }

        /// <summary>
        /// Sets the creation fields on a new record or keeps those of the old one, and the
        /// modification fields, by whichever of their names the type has.
        /// </summary>
        private static void Stamp(CupObject o, CupObject old, int userID)
        {
            var now = DateTime.UtcNow;
            Set(o, "CreateDate", old == null ? now : Get(old, "CreateDate"));
            Set(o, "Created", old == null ? now : Get(old, "Created"));
            Set(o, "CreatedBy", old == null ? userID : Get(old, "CreatedBy"));
            Set(o, "ModifyDate", now);
            Set(o, "Modified", now);
            Set(o, "ModifiedBy", userID);
        }

        private static DateTime? Modified(CupObject o)
        {
            return (DateTime?)(Get(o, "ModifyDate") ?? Get(o, "Modified"));
        }

        private static object Get(object o, string name)
        {
            return o.GetType().GetProperty(name)?.GetValue(o);
        }

        private static void Set(object o, string name, object value)
        {
            o.GetType().GetProperty(name)?.SetValue(o, value);
        }

        private static object Fail(dynamic res, string message)
        {
            res.Result = -1;
            res.ErrorMessage = message;
            return res;
        }
    }
}
