/*
 * Translates records between the REST client's transfer types, used here by their bare names, and
 * the matching CupObjects domain types, in both directions. Each entity has a single-object
 * converter for each direction, and most also have a list converter that returns null for a null
 * input and otherwise maps the elements in order through the single-object converter. Inbound
 * converters unwrap optional REST values with .Value and turn each DateTimeOffset into its UTC
 * DateTime. Outbound converters wrap DateTime values back into DateTimeOffset and mostly leave the
 * creation and modification fields unset. Nested objects are rebuilt recursively, so a competition
 * brings along its groups, steps, members, results and teams, and a cup brings along its files and
 * members. No state is kept between calls.
 */
using System;
using System.Collections.Generic;

namespace CupClient.Rest
{
    /// <summary>
    /// The class is stateless. Every method builds new objects and only reads its argument, so
    /// converting the same object twice gives two independent copies.
    /// </summary>
    internal static class Helper
    {
        #region convert
        /// <summary>
        /// A null collection gives null rather than an empty list, so callers can tell "no data"
        /// apart from "no users"; an empty collection gives an empty list. A null element becomes a
        /// null entry because ConvertUser maps null to null, so the output always has the same
        /// count and order as the input.
        /// </summary>
        public static List<CupObjects.User> ConvertUsers(ICollection<User>? list)
        {
            if (list == null) return null;

            List<CupObjects.User> tmp = new List<CupObjects.User>();
            foreach (User u in list)
            {
                tmp.Add(ConvertUser(u));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound user mapping. The values read through .Value must be present in the REST object:
        /// Id, Disable, Gender, the creation and modification dates and the creating and modifying
        /// user IDs. If one is absent, .Value throws InvalidOperationException, which aborts this
        /// conversion and any list conversion that called it.
        /// </summary>
        public static CupObjects.User? ConvertUser(User? o)
        {
            if (o == null) return null;

            var user = new CupObjects.User();
            user.ID = o.Id.Value;
            user.CustomerID = o.CustomerID;
            user.Disable = o.Disable.Value;
            user.Username = o.Username;
            user.Email = o.Email;
            user.Password = o.Password;
            user.Gender = o.Gender.Value;
            user.Name = o.Name;
            user.FirstName = o.FirstName;
            user.Image = o.Image;
            user.ActivationCode = o.ActivationCode;
            // LastLogin is the only optional date here, and null stays null. A set value is
            // normalised to UTC: for example, 10:00 at offset +02:00 becomes 08:00 with
            // DateTimeKind.Utc.
            user.LastLogin = (o.LastLogin == null) ? null : o.LastLogin.Value.UtcDateTime;
            // The creation and modification dates are required, unlike LastLogin, and are
            // converted to UTC the same way.
            user.CreateDate = o.CreateDate.Value.UtcDateTime;
            user.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            user.CreatedBy = o.CreatedBy.Value;
            user.ModifiedBy = o.ModifiedBy.Value;
            // Groups always ends up as a non-null list, which is empty when the REST user carries
            // no group IDs. The IDs are copied into a fresh list, so later edits to either list do
            // not affect the other.
            user.Groups = new List<int>();
            if (o.Groups != null)
            {
                foreach (var ug in o.Groups)
                {
                    user.Groups.Add(ug);
                }
            }
            return user;
        }

        /// <summary>
        /// Outbound user mapping. Only the editable fields and the group IDs are set. The creation
        /// and modification dates and user IDs keep the REST type's defaults, so a round trip
        /// through both ConvertUser overloads loses them.
        /// </summary>
        public static User? ConvertUser(CupObjects.User? o)
        {
            if (o == null) return null;

            var user = new User();
            // On the domain side ID is read without .Value and assigned directly, while the
            // inbound direction has to unwrap it.
            user.Id = o.ID;
            user.CustomerID = o.CustomerID;
            user.Disable = o.Disable;
            user.Username = o.Username;
            user.Email = o.Email;
            user.Password = o.Password;
            user.Gender = o.Gender;
            user.Name = o.Name;
            user.FirstName = o.FirstName;
            user.Image = o.Image;
            user.ActivationCode = o.ActivationCode;
            // Null stays null. A set value is passed on without the UTC normalisation that the
            // inbound converter applies.
            user.LastLogin = (o.LastLogin == null) ? null : o.LastLogin.Value;
            // As in the inbound direction, Groups is always a fresh non-null list, filled only
            // when the domain user has groups.
            user.Groups = new List<int>();
            if (o.Groups != null)
            {
                foreach (var ug in o.Groups)
                {
                    user.Groups.Add(ug);
                }
            }
            return user;
        }

        /// <summary>
        /// Follows the same rules as ConvertUsers: null input returns null, and the output keeps
        /// the input's count and order, including null entries.
        /// </summary>
        public static List<CupObjects.UserGroup> ConvertUserGroups(ICollection<UserGroup>? list)
        {
            if (list == null) return null;

            List<CupObjects.UserGroup> tmp = new List<CupObjects.UserGroup>();
            foreach (UserGroup u in list)
            {
                tmp.Add(ConvertUserGroup(u));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound group mapping. The admin flag and the three rights values are unwrapped with
        /// .Value, so a REST group that lacks any of them throws instead of converting. CustomerID
        /// and Name are copied unchanged.
        /// </summary>
        public static CupObjects.UserGroup ConvertUserGroup(UserGroup o)
        {
            if (o == null) return null;

            var ug = new CupObjects.UserGroup();
            ug.ID = o.Id.Value;
            ug.CustomerID = o.CustomerID;
            ug.Name = o.Name;
            ug.IsAdmin = o.IsAdmin.Value;
            ug.CupRights = o.CupRights.Value;
            ug.CompetitionRights = o.CompetitionRights.Value;
            ug.MemberRights = o.MemberRights.Value;
            ug.CreateDate = o.CreateDate.Value.UtcDateTime;
            ug.CreatedBy = o.CreatedBy.Value;
            ug.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            ug.ModifiedBy = o.ModifiedBy.Value;

            return ug;
        }

        /// <summary>
        /// Outbound group mapping. Only the identity, name and rights values are sent; the creation
        /// and modification fields keep the REST object's defaults.
        /// </summary>
        public static UserGroup ConvertUserGroup(CupObjects.UserGroup o)
        {
            if (o == null) return null;

            return new UserGroup()
            {
                Id = o.ID,
                CustomerID = o.CustomerID,
                Name = o.Name,
                IsAdmin = o.IsAdmin,
                CupRights = o.CupRights,
                CompetitionRights = o.CompetitionRights,
                MemberRights = o.MemberRights,
            };
        }

        /// <summary>
        /// Null input gives null. Otherwise there is one age class per element, in input order.
        /// </summary>
        public static List<CupObjects.AgeClass> ConvertAgeClasses(ICollection<AgeClass>? list)
        {
            if (list == null) return null;

            List<CupObjects.AgeClass> tmp = new List<CupObjects.AgeClass>();
            foreach (AgeClass ac in list)
            {
                tmp.Add(ConvertAgeClass(ac));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound age class. CustomerID, StartAge and ByYearOfBirth are required. MaxAge is copied
        /// without .Value, so an unset MaxAge passes through instead of throwing.
        /// </summary>
        public static CupObjects.AgeClass ConvertAgeClass(AgeClass o)
        {
            if (o == null) return null;

            var ac = new CupObjects.AgeClass();
            ac.ID = o.Id.Value;
            ac.CustomerID = o.CustomerID.Value;
            ac.Name = o.Name;
            ac.Description = o.Description;
            ac.StartAge = o.StartAge.Value;
            ac.MaxAge = o.MaxAge;
            ac.ByYearOfBirth = o.ByYearOfBirth.Value;
            ac.CreateDate = o.CreateDate.Value.UtcDateTime;
            ac.CreatedBy = o.CreatedBy.Value;
            ac.ModifiedBy = o.ModifiedBy.Value;
            ac.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            return ac;
        }

        /// <summary>
        /// Outbound age class. It carries the descriptive and age fields but none of the creation
        /// or modification values.
        /// </summary>
        public static AgeClass ConvertAgeClass(CupObjects.AgeClass o)
        {
            if (o == null) return null;

            return new AgeClass()
            {
                Id = o.ID,
                CustomerID = o.CustomerID,
                Name = o.Name,
                Description = o.Description,
                StartAge = o.StartAge,
                MaxAge = o.MaxAge,
                ByYearOfBirth = o.ByYearOfBirth,
            };
        }

        /// <summary>
        /// Each club is converted together with its members, so the work grows with the total
        /// number of members, not just the number of clubs.
        /// </summary>
        public static List<CupObjects.Club> ConvertClubs(ICollection<Club>? list)
        {
            if (list == null) return null;

            List<CupObjects.Club> tmp = new List<CupObjects.Club>();
            foreach (Club cl in list)
            {
                tmp.Add(ConvertClub(cl));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound club mapping, including the club's members. Members is always non-null, and
        /// empty when the REST club has none. Each member goes through ConvertMember, so a member
        /// that lacks a required value makes the whole club conversion throw.
        /// </summary>
        public static CupObjects.Club ConvertClub(Club o)
        {
            if (o == null) return null;

            var cl = new CupObjects.Club();
            cl.ID = o.Id.Value;
            cl.CustomerID = o.CustomerID.Value;
            cl.Name = o.Name;
            cl.ContactEmail = o.ContactEmail;
            cl.ContactPerson = o.ContactPerson;
            cl.Address = o.Address;
            cl.ZIP = o.Zip;
            cl.City = o.City;
            cl.Phone = o.Phone;
            cl.WebAddress = o.WebAddress;
            cl.Comments = o.Comments;
            cl.CreateDate = o.CreateDate.Value.UtcDateTime;
            cl.CreatedBy = o.CreatedBy.Value;
            cl.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            cl.ModifiedBy = o.ModifiedBy.Value;
            cl.Members = new List<CupObjects.Member>();
            if (o.Members != null)
            {
                foreach (Member m in o.Members)
                {
                    cl.Members.Add(ConvertMember(m));
                }
            }
            return cl;
        }

        /// <summary>
        /// Outbound club mapping. Members is created empty in the initializer and filled
        /// afterwards, so the REST club always has a non-null list even when the domain club's
        /// Members is null.
        /// </summary>
        public static Club ConvertClub(CupObjects.Club o)
        {
            if (o == null) return null;

            var cl = new Club()
            {
                Id = o.ID,
                CustomerID = o.CustomerID,
                Name = o.Name,
                ContactEmail = o.ContactEmail,
                ContactPerson = o.ContactPerson,
                Address = o.Address,
                Zip = o.ZIP,
                City = o.City,
                Phone = o.Phone,
                WebAddress = o.WebAddress,
                Comments = o.Comments,
                Members = new List<Member>()
            };
            if (o.Members != null)
            {
                foreach (var om in o.Members)
                {
                    // om is a CupObjects.Member, so overload resolution picks the outbound
                    // ConvertMember here.
                    cl.Members.Add(ConvertMember(om));
                }
            }
            return cl;
        }

        /// <summary>
        /// Each competition is converted with its whole nested tree, so one list call can create
        /// many objects. Null input still gives null.
        /// </summary>
        public static List<CupObjects.Competition> ConvertCompetitions(ICollection<Competition>? list)
        {
            if (list == null) return null;

            List<CupObjects.Competition> tmp = new List<CupObjects.Competition>();
            foreach (Competition co in list)
            {
                tmp.Add(ConvertCompetition(co));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound competition mapping, which has the deepest tree in this class. Groups carry
        /// steps; members carry their member, cup member and team; results carry group results,
        /// which carry step results. Every nested collection is non-null afterwards, and empty when
        /// the REST side sent none. A required value absent anywhere in that tree throws, and no
        /// partial competition is returned.
        /// </summary>
        public static CupObjects.Competition ConvertCompetition(Competition o)
        {
            if (o == null) return null;

            var co = new CupObjects.Competition();
            co.ID = o.Id.Value;
            co.CupID = o.CupID.Value;
            co.Disable = o.Disable.Value;
            co.Name = o.Name;
            co.CompetitionType = o.CompetitionType.Value;
            co.TeamCompetition = o.TeamCompetition.Value;
            co.WithSong = o.WithSong.Value;
            co.AgeClassID = o.AgeClassID.Value;
            co.Description = o.Description;
            co.Image = o.Image;
            co.MaxMembers = o.MaxMembers.Value;
            co.MinMembers = o.MinMembers.Value;
            // TeamMinSize, TeamMaxSize, NotWithComp and TimeLimit are copied without .Value, so
            // they may stay empty when the REST object leaves them unset.
            co.TeamMinSize = o.TeamMinSize;
            co.TeamMaxSize = o.TeamMaxSize;
            co.NotWithComp = o.NotWithComp;
            co.EntryFee = o.EntryFee.Value;
            co.StartDate = o.StartDate.Value.UtcDateTime;
            // StartTime is unwrapped but not converted to UTC, unlike StartDate on the line above.
            co.StartTime = o.StartTime.Value;
            co.TimeLimit = o.TimeLimit;
            co.CreateDate = o.CreateDate.Value.UtcDateTime;
            co.CreatedBy = o.CreatedBy.Value;
            co.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            co.ModifiedBy = o.ModifiedBy.Value;
            // Groups, Members and Teams become ObservableCollection instances, while Results
            // becomes a plain List. Only the first three raise CollectionChanged when edited
            // later.
            co.Groups = new System.Collections.ObjectModel.ObservableCollection<CupObjects.CompetitionGroup>();
            if (o.Groups != null)
            {
                foreach (CompetitionGroup g in o.Groups)
                {
                    co.Groups.Add(ConvertCompetitionGroup(g));
                }
            }
            // MemberCount is required and copied as sent. It is not recomputed from the Members
            // collection, so it need not equal Members.Count.
            co.MemberCount = o.MemberCount.Value;
            co.Members = new System.Collections.ObjectModel.ObservableCollection<CupObjects.CompetitionMember>();
            if (o.Members != null)
            {
                foreach (CompetitionMember m in o.Members)
                {
                    // Each member's Team is converted separately from the Teams collection below.
                    // The same team therefore becomes distinct objects in Teams and in the members
                    // that refer to it.
                    co.Members.Add(ConvertCompetitionMember(m));
                }
            }
            // A null entry in the REST results becomes a null entry here, because
            // ConvertCompetitionResult returns null for null.
            co.Results = new List<CupObjects.CompetitionResult>();
            if (o.Results != null)
            {
                foreach (CompetitionResult r in o.Results)
                {
                    co.Results.Add(ConvertCompetitionResult(r));
                }
            }
            co.Teams = new System.Collections.ObjectModel.ObservableCollection<CupObjects.CompetitionTeam>();
            if (o.Teams != null)
            {
                foreach (CompetitionTeam t in o.Teams)
                {
                    co.Teams.Add(ConvertCompetitionTeam(t));
                }
            }
            return co;
        }

        /// <summary>
        /// Outbound competition mapping. The creation and modification fields are left unset. The
        /// nested collections are created empty in the initializer and filled afterwards, so each
        /// is non-null even when the domain side's is null.
        /// </summary>
        public static Competition ConvertCompetition(CupObjects.Competition o)
        {
            if (o == null) return null;

            // new DateTimeOffset(DateTime) takes its offset from the value's Kind. A UTC value, as
            // produced by the inbound converter, gets offset zero. A Local or Unspecified value
            // gets the machine's local offset: for example, a Local 10:00 on a machine at +01:00
            // is sent as 10:00+01:00, which is 09:00 UTC.
            var co = new Competition()
            {
                Id = o.ID,
                CupID = o.CupID,
                Disable = o.Disable,
                Name = o.Name,
                CompetitionType = o.CompetitionType,
                TeamCompetition = o.TeamCompetition,
                WithSong = o.WithSong,
                AgeClassID = o.AgeClassID,
                Description = o.Description,
                Image = o.Image,
                MaxMembers = o.MaxMembers,
                MinMembers = o.MinMembers,
                TeamMinSize = o.TeamMinSize,
                TeamMaxSize = o.TeamMaxSize,
                NotWithComp = o.NotWithComp,
                EntryFee = o.EntryFee,
                StartDate = new DateTimeOffset(o.StartDate),
                StartTime = o.StartTime,
                TimeLimit = o.TimeLimit,
                Groups = new List<CompetitionGroup>(),
                MemberCount = o.MemberCount,
                Members = new List<CompetitionMember>(),
                Results = new List<CompetitionResult>(),
                Teams = new List<CompetitionTeam>()
            };
            if (o.Groups != null)
            {
                foreach (CupObjects.CompetitionGroup g in o.Groups)
                {
                    co.Groups.Add(ConvertCompetitionGroup(g));
                }
            }
            if (o.Members != null)
            {
                foreach (CupObjects.CompetitionMember m in o.Members)
                {
                    co.Members.Add(ConvertCompetitionMember(m));
                }
            }
            if (o.Results != null)
            {
                foreach (CupObjects.CompetitionResult r in o.Results)
                {
                    co.Results.Add(ConvertCompetitionResult(r));
                }
            }
            if (o.Teams != null)
            {
                foreach (CupObjects.CompetitionTeam t in o.Teams)
                {
                    co.Teams.Add(ConvertCompetitionTeam(t));
                }
            }
            return co;
        }

        /// <summary>
        /// Inbound group mapping, including its steps. Steps is always non-null and keeps the REST
        /// order; Sort is copied as a value, and the list is not reordered by it.
        /// </summary>
        public static CupObjects.CompetitionGroup ConvertCompetitionGroup(CompetitionGroup o)
        {
            if (o == null) return null;

            var cg = new CupObjects.CompetitionGroup();
            cg.ID = o.Id.Value;
            cg.CompetitionID = o.CompetitionID.Value;
            cg.Sort = o.Sort.Value;
            cg.Name = o.Name;
            cg.Description = o.Description;
            cg.GroupType = o.GroupType.Value;
            cg.CreateDate = o.CreateDate.Value.UtcDateTime;
            cg.CreatedBy = o.CreatedBy.Value;
            cg.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            cg.ModifiedBy = o.ModifiedBy.Value;

            cg.Steps = new System.Collections.ObjectModel.ObservableCollection<CupObjects.CompetitionStep>();
            if (o.Steps != null)
            {
                foreach (CompetitionStep s in o.Steps)
                {
                    cg.Steps.Add(ConvertCompetitionStep(s));
                }
            }
            return cg;
        }

        /// <summary>
        /// Outbound group mapping. Steps starts as an empty list and is filled from the domain
        /// group's steps when there are any.
        /// </summary>
        public static CompetitionGroup ConvertCompetitionGroup(CupObjects.CompetitionGroup o)
        {
            if (o == null) return null;

            var cg = new CompetitionGroup()
            {
                Id = o.ID,
                CompetitionID = o.CompetitionID,
                Sort = o.Sort,
                Name = o.Name,
                Description = o.Description,
                GroupType = o.GroupType,
                Steps = new List<CompetitionStep>()
            };
            if (o.Steps != null)
            {
                foreach (var os in o.Steps)
                {
                    cg.Steps.Add(ConvertCompetitionStep(os));
                }
            }
            return cg;
        }

        /// <summary>
        /// Inbound step mapping. MaxPoints is passed through without .Value and may be empty; every
        /// other scalar read here is required.
        /// </summary>
        public static CupObjects.CompetitionStep ConvertCompetitionStep(CompetitionStep o)
        {
            if (o == null) return null;

            var cs = new CupObjects.CompetitionStep();
            cs.ID = o.Id.Value;
            cs.CompetitionGroupID = o.CompetitionGroupID.Value;
            cs.Sort = o.Sort.Value;
            cs.Disable = o.Disable.Value;
            cs.Name = o.Name;
            cs.Description = o.Description;
            cs.StepType = o.StepType.Value;
            cs.MaxPoints = o.MaxPoints;
            cs.CreateDate = o.CreateDate.Value.UtcDateTime;
            cs.CreatedBy = o.CreatedBy.Value;
            cs.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            cs.ModifiedBy = o.ModifiedBy.Value;
            return cs;
        }

        /// <summary>
        /// Outbound step mapping. The creation and modification fields are left unset.
        /// </summary>
        public static CompetitionStep ConvertCompetitionStep(CupObjects.CompetitionStep o)
        {
            if (o == null) return null;

            return new CompetitionStep()
            {
                Id = o.ID,
                CompetitionGroupID = o.CompetitionGroupID,
                Sort = o.Sort,
                Disable = o.Disable,
                Name = o.Name,
                Description = o.Description,
                StepType = o.StepType,
                MaxPoints = o.MaxPoints,
            };
        }

        /// <summary>
        /// Null input gives null. A null element becomes a null entry, since the loop variable is
        /// declared nullable and ConvertCompetitionMember returns null for it.
        /// </summary>
        public static List<CupObjects.CompetitionMember> ConvertCompetitionMembers(ICollection<CompetitionMember>? list)
        {
            if (list == null) return null;

            List<CupObjects.CompetitionMember> tmp = new List<CupObjects.CompetitionMember>();
            foreach (CompetitionMember? cm in list)
            {
                tmp.Add(ConvertCompetitionMember(cm));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound competition member mapping. TeamID and TeamPartners are copied as sent. The
        /// nested Member, CupMember and Team each go through their own converter, and any of them
        /// comes back null when the REST member does not include it.
        /// </summary>
        public static CupObjects.CompetitionMember ConvertCompetitionMember(CompetitionMember o)
        {
            if (o == null) return null;

            var cm = new CupObjects.CompetitionMember();
            cm.ID = o.Id.Value;
            cm.CompetitionID = o.CompetitionID.Value;
            cm.MemberID = o.MemberID.Value;
            cm.TeamID = o.TeamID;
            cm.TeamPartners = o.TeamPartners;
            cm.Accepted = o.Accepted.Value;
            cm.HorseName = o.HorseName;
            cm.Song = o.Song;
            cm.JoinDate = o.JoinDate.Value.UtcDateTime;
            cm.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            cm.ModifiedBy = o.ModifiedBy.Value;
            // ConvertMember, ConvertCupMember and ConvertCompetitionTeam each return null for
            // null, so these three calls need no check beforehand.
            cm.Member = ConvertMember(o.Member);
            cm.CupMember = ConvertCupMember(o.CupMember);
            cm.Team = ConvertCompetitionTeam(o.Team);
            return cm;
        }

        /// <summary>
        /// Outbound competition member mapping. JoinDate is wrapped with new DateTimeOffset, which
        /// takes the offset from the DateTime's Kind. The nested objects go through their outbound
        /// converters. ModifyDate and ModifiedBy are not sent.
        /// </summary>
        public static CompetitionMember ConvertCompetitionMember(CupObjects.CompetitionMember o)
        {
            if (o == null) return null;

            return new CompetitionMember()
            {
                Id = o.ID,
                CompetitionID = o.CompetitionID,
                MemberID = o.MemberID,
                TeamID = o.TeamID,
                TeamPartners = o.TeamPartners,
                Accepted = o.Accepted,
                HorseName = o.HorseName,
                Song = o.Song,
                JoinDate = new DateTimeOffset(o.JoinDate),
                Member = ConvertMember(o.Member),
                CupMember = ConvertCupMember(o.CupMember),
                Team = ConvertCompetitionTeam(o.Team),
            };
        }

        /// <summary>
        /// Inbound team mapping. Every value except Name and Song is required and unwrapped with
        /// .Value.
        /// </summary>
        public static CupObjects.CompetitionTeam ConvertCompetitionTeam(CompetitionTeam o)
        {
            if (o == null) return null;

            var t = new CupObjects.CompetitionTeam();
            t.ID = o.Id.Value;
            t.CompetitionID = o.CompetitionID.Value;
            t.Name = o.Name;
            t.Song = o.Song;
            t.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            t.ModifiedBy = o.ModifiedBy.Value;
            t.CreateDate = o.CreateDate.Value.UtcDateTime;
            t.CreatedBy = o.CreatedBy.Value;
            return t;
        }

        /// <summary>
        /// Outbound team mapping. Only the ID, competition ID, name and song are sent.
        /// </summary>
        public static CompetitionTeam ConvertCompetitionTeam(CupObjects.CompetitionTeam o)
        {
            if (o == null) return null;

            return new CompetitionTeam()
            {
                Id = o.ID,
                CompetitionID = o.CompetitionID,
                Name = o.Name,
                Song = o.Song,
            };
        }

        /// <summary>
        /// Inbound list of results. Null input gives null, and each element is converted with its
        /// group and step results.
        /// </summary>
        public static List<CupObjects.CompetitionResult> ConvertCompetitionResults(ICollection<CompetitionResult>? list)
        {
            if (list == null) return null;

            List<CupObjects.CompetitionResult> tmp = new List<CupObjects.CompetitionResult>();
            foreach (CompetitionResult cr in list)
            {
                tmp.Add(ConvertCompetitionResult(cr));
            }
            return tmp;
        }

        /// <summary>
        /// Outbound counterpart of the list converter above. Because the element type here is
        /// CupObjects.CompetitionResult, the overload that produces REST results is chosen.
        /// </summary>
        public static List<CompetitionResult> ConvertCompetitionResults(ICollection<CupObjects.CompetitionResult>? list)
        {
            if (list == null) return null;

            List<CompetitionResult> tmp = new List<CompetitionResult>();
            foreach (CupObjects.CompetitionResult cr in list)
            {
                tmp.Add(ConvertCompetitionResult(cr));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound result mapping. MemberID and TeamID are copied without .Value, while Disqualify,
        /// the IDs and the creation and modification values are required. GroupResults is always a
        /// non-null ObservableCollection.
        /// </summary>
        public static CupObjects.CompetitionResult ConvertCompetitionResult(CompetitionResult o)
        {
            if (o == null) return null;

            var cr = new CupObjects.CompetitionResult();
            cr.ID = o.Id.Value;
            cr.CompetitionID = o.CompetitionID.Value;
            cr.MemberID = o.MemberID;
            cr.TeamID = o.TeamID;
            cr.Disqualify = o.Disqualify.Value;
            cr.CreateDate = o.CreateDate.Value.UtcDateTime;
            cr.CreatedBy = o.CreatedBy.Value;
            cr.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            cr.ModifiedBy = o.ModifiedBy.Value;

            cr.GroupResults = new System.Collections.ObjectModel.ObservableCollection<CupObjects.CompetitionGroupResult>();
            if (o.GroupResults != null)
            {
                foreach (CompetitionGroupResult gr in o.GroupResults)
                {
                    cr.GroupResults.Add(ConvertCompetitionGroupResult(gr));
                }
            }
            return cr;
        }

        /// <summary>
        /// Outbound result mapping. GroupResults is created empty and then filled, so the REST
        /// result carries a list even when the domain result has none.
        /// </summary>
        public static CompetitionResult ConvertCompetitionResult(CupObjects.CompetitionResult o)
        {
            if (o == null) return null;

            var cr = new CompetitionResult()
            {
                Id = o.ID,
                CompetitionID = o.CompetitionID,
                MemberID = o.MemberID,
                TeamID = o.TeamID,
                Disqualify = o.Disqualify,
                GroupResults = new List<CompetitionGroupResult>(),
            };
            if (o.GroupResults != null)
            {
                foreach (var gr in o.GroupResults)
                {
                    cr.GroupResults.Add(ConvertCompetitionGroupResult(gr));
                }
            }
            return cr;
        }

        /// <summary>
        /// Inbound group result mapping. The three IDs are required, and StepResults is always
        /// non-null, holding each step result in REST order.
        /// </summary>
        public static CupObjects.CompetitionGroupResult ConvertCompetitionGroupResult(CompetitionGroupResult o)
        {
            if (o == null) return null;

            var gr = new CupObjects.CompetitionGroupResult();
            gr.ID = o.Id.Value;
            gr.CompetitionResultID = o.CompetitionResultID.Value;
            gr.CompetitionGroupID = o.CompetitionGroupID.Value;
            gr.StepResults = new System.Collections.ObjectModel.ObservableCollection<CupObjects.CompetitionStepResult>();
            if (o.StepResults != null)
            {
                foreach (CompetitionStepResult sr in o.StepResults)
                {
                    gr.StepResults.Add(ConvertCompetitionStepResult(sr));
                }
            }
            return gr;
        }

        /// <summary>
        /// Outbound group result mapping. It is built the same way, with an empty StepResults list
        /// that is filled when the domain side has entries.
        /// </summary>
        public static CompetitionGroupResult ConvertCompetitionGroupResult(CupObjects.CompetitionGroupResult o)
        {
            if (o == null) return null;

            var gr = new CompetitionGroupResult()
            {
                Id = o.ID,
                CompetitionResultID = o.CompetitionResultID,
                CompetitionGroupID = o.CompetitionGroupID,
                StepResults = new List<CompetitionStepResult>()
            };
            if (o.StepResults != null)
            {
                foreach (var sr in o.StepResults)
                {
                    gr.StepResults.Add(ConvertCompetitionStepResult(sr));
                }
            }
            return gr;
        }

        /// <summary>
        /// Inbound step result mapping. Result, Points, Time and Faults are copied as sent and may
        /// be empty, while the IDs and ValueReached are required. No creation or modification
        /// values are read for step results.
        /// </summary>
        public static CupObjects.CompetitionStepResult ConvertCompetitionStepResult(CompetitionStepResult o)
        {
            if (o == null) return null;

            var sr = new CupObjects.CompetitionStepResult();
            sr.ID = o.Id.Value;
            sr.CompetitionGroupResultID = o.CompetitionGroupResultID.Value;
            sr.CompetitionStepID = o.CompetitionStepID.Value;
            sr.Result = o.Result;
            sr.Points = o.Points;
            sr.Time = o.Time;
            sr.Faults = o.Faults;
            sr.ValueReached = o.ValueReached.Value;
            return sr;
        }

        /// <summary>
        /// Outbound step result mapping. It sends back every value that the inbound converter
        /// reads.
        /// </summary>
        public static CompetitionStepResult ConvertCompetitionStepResult(CupObjects.CompetitionStepResult o)
        {
            if (o == null) return null;

            return new CompetitionStepResult()
            {
                Id = o.ID,
                CompetitionGroupResultID = o.CompetitionGroupResultID,
                CompetitionStepID = o.CompetitionStepID,
                Result = o.Result,
                Points = o.Points,
                Time = o.Time,
                Faults = o.Faults,
                ValueReached = o.ValueReached,
            };
        }

        /// <summary>
        /// Null input gives null. A null element becomes a null entry, because the loop variable is
        /// nullable and ConvertCup returns null for null.
        /// </summary>
        public static List<CupObjects.Cup> ConvertCups(ICollection<Cup>? list)
        {
            if (list == null) return null;

            List<CupObjects.Cup> tmp = new List<CupObjects.Cup>();
            foreach (Cup? c in list)
            {
                tmp.Add(ConvertCup(c));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound cup mapping. The call conclusion, start and end dates are required and converted
        /// to UTC. The tender file, the image file and the members go through their own converters,
        /// and Members is always non-null.
        /// </summary>
        public static CupObjects.Cup ConvertCup(Cup o)
        {
            if (o == null) return null;

            var cup = new CupObjects.Cup();
            cup.ID = o.Id.Value;
            cup.CustomerID = o.CustomerID.Value;
            cup.Public = o.Public.Value;
            cup.Name = o.Name;
            cup.CallConclusion = o.CallConclusion.Value.UtcDateTime;
            cup.StartDate = o.StartDate.Value.UtcDateTime;
            cup.EndDate = o.EndDate.Value.UtcDateTime;
            cup.Description = o.Description;
            cup.Address = o.Address;
            cup.ZIP = o.Zip;
            cup.City = o.City;
            cup.Country = o.Country;
            cup.Organizer = o.Organizer;
            cup.ContactEmail = o.ContactEmail;
            cup.ContactPerson = o.ContactPerson;
            cup.ContactPhone = o.ContactPhone;
            cup.WebAddress = o.WebAddress;
            cup.MaxCompetitions = o.MaxCompetitions.Value;
            cup.Terms = o.Terms;
            cup.Privacy = o.Privacy;
            cup.Image = o.Image;
            cup.Tender = o.Tender;
            cup.CreateDate = o.CreateDate.Value.UtcDateTime;
            cup.CreatedBy = o.CreatedBy.Value;
            cup.ModifiedBy = o.ModifiedBy.Value;
            cup.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            cup.MemberCount = o.MemberCount.Value;
            // ConvertFile returns null when the REST cup carries no file, so TenderFile and
            // ImageFile can be null independently of the Tender and Image values copied above.
            cup.TenderFile = ConvertFile(o.TenderFile);
            cup.ImageFile = ConvertFile(o.ImageFile);
            cup.Members = new List<CupObjects.CupMember>();
            if (o.Members != null)
            {
                foreach (CupMember cm in o.Members)
                {
                    cup.Members.Add(ConvertCupMember(cm));
                }
            }
            return cup;
        }

        /// <summary>
        /// Outbound cup mapping. The three dates are wrapped with new DateTimeOffset using each
        /// DateTime's Kind. The creation and modification fields are left unset, and MemberCount is
        /// sent as held, not recomputed.
        /// </summary>
        public static Cup ConvertCup(CupObjects.Cup o)
        {
            if (o == null) return null;

            var cup = new Cup()
            {
                Id = o.ID,
                CustomerID = o.CustomerID,
                Public = o.Public,
                Name = o.Name,
                CallConclusion = new DateTimeOffset(o.CallConclusion),
                StartDate = new DateTimeOffset(o.StartDate),
                EndDate = new DateTimeOffset(o.EndDate),
                Description = o.Description,
                Address = o.Address,
                Zip = o.ZIP,
                City = o.City,
                Country = o.Country,
                Organizer = o.Organizer,
                ContactEmail = o.ContactEmail,
                ContactPerson = o.ContactPerson,
                ContactPhone = o.ContactPhone,
                WebAddress = o.WebAddress,
                MaxCompetitions = o.MaxCompetitions,
                Terms = o.Terms,
                Privacy = o.Privacy,
                Image = o.Image,
                Tender = o.Tender,
                MemberCount = o.MemberCount,
                TenderFile = ConvertFile(o.TenderFile),
                ImageFile = ConvertFile(o.ImageFile),
                Members = new List<CupMember>()
            };
            // om is a CupObjects.CupMember, so the outbound ConvertCupMember overload runs here.
            if (o.Members != null)
            {
                foreach (var om in o.Members)
                {
                    cup.Members.Add(ConvertCupMember(om));
                }
            }
            return cup;
        }

        /// <summary>
        /// Outbound cup member mapping. Unlike most outbound converters here, it also sends
        /// ModifyDate and ModifiedBy. ModifyDate and Birth stay null when unset; otherwise they are
        /// wrapped with new DateTimeOffset, which takes the offset from the DateTime's Kind.
        /// </summary>
        public static CupMember ConvertCupMember(CupObjects.CupMember o)
        {
            if (o == null) return null;

            var cm = new CupMember()
            {
                Id = o.ID,
                CupID = o.CupID,
                MemberID = o.MemberID,
                StartNumber = o.StartNumber,
                Comment = o.Comment,
                JoinDate = new DateTimeOffset(o.JoinDate),
                TermsAccepted = o.TermsAccepted,
                PrivacyAccepted = o.PrivacyAccepted,
                ReadyToStart = o.ReadyToStart,
                EntryFeePayed = o.EntryFeePayed,
                ModifyDate = o.ModifyDate == null ? null : new DateTimeOffset(o.ModifyDate.Value),
                ModifiedBy = o.ModifiedBy,
                Gender = o.Gender,
                Name = o.Name,
                FirstName = o.FirstName,
                Birth = o.Birth == null ? null : new DateTimeOffset(o.Birth.Value),
                Club = o.Club,
                Handicap = o.Handicap,
                Height = o.Height,
                CompetitionCount = o.CompetitionCount,
                TotalFee = o.TotalFee,
            };
            // Member is assigned only when present; otherwise the REST object keeps whatever
            // Member its constructor gave it.
            if (o.Member != null)
            {
                cm.Member = ConvertMember(o.Member);
            }
            return cm;
        }

        /// <summary>
        /// Inbound cup member mapping. The IDs, the join date, the four flags, CompetitionCount and
        /// TotalFee are required. StartNumber, ModifiedBy, the personal fields and the two optional
        /// dates are copied as sent.
        /// </summary>
        public static CupObjects.CupMember ConvertCupMember(CupMember o)
        {
            if (o == null) return null;

            var cm = new CupObjects.CupMember();
            cm.ID = o.Id.Value;
            cm.CupID = o.CupID.Value;
            cm.MemberID = o.MemberID.Value;
            cm.StartNumber = o.StartNumber;
            cm.Comment = o.Comment;
            cm.JoinDate = o.JoinDate.Value.UtcDateTime;
            cm.TermsAccepted = o.TermsAccepted.Value;
            cm.PrivacyAccepted = o.PrivacyAccepted.Value;
            cm.ReadyToStart = o.ReadyToStart.Value;
            cm.EntryFeePayed = o.EntryFeePayed.Value;
            // The optional dates stay null when unset and are otherwise converted to UTC, as
            // LastLogin is for users.
            cm.ModifyDate = o.ModifyDate == null ? null : o.ModifyDate.Value.UtcDateTime;
            cm.ModifiedBy = o.ModifiedBy;
            cm.Gender = o.Gender;
            cm.Name = o.Name;
            cm.FirstName = o.FirstName;
            cm.Birth = o.Birth == null ? null : o.Birth.Value.UtcDateTime;
            cm.Club = o.Club;
            cm.Handicap = o.Handicap;
            cm.Height = o.Height;
            cm.CompetitionCount = o.CompetitionCount.Value;
            cm.TotalFee = o.TotalFee.Value;
            if (o.Member != null)
            {
                cm.Member = ConvertMember(o.Member);
            }
            return cm;
        }

        /// <summary>
        /// Null input gives null. Customers have no nested objects, so each element maps to exactly
        /// one new object.
        /// </summary>
        public static List<CupObjects.Customer> ConvertCustomers(ICollection<Customer>? list)
        {
            if (list == null) return null;

            List<CupObjects.Customer> tmp = new List<CupObjects.Customer>();
            foreach (Customer c in list)
            {
                tmp.Add(ConvertCustomer(c));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound customer mapping. Only the ID and the creation and modification values are
        /// required; all contact and address fields are copied as sent.
        /// </summary>
        public static CupObjects.Customer ConvertCustomer(Customer o)
        {
            if (o == null) return null;

            var cus = new CupObjects.Customer();
            cus.ID = o.Id.Value;
            cus.Name = o.Name;
            cus.Address = o.Address;
            cus.ZIP = o.Zip;
            cus.City = o.City;
            cus.Country = o.Country;
            cus.ContactEmail = o.ContactEmail;
            cus.ContactPerson = o.ContactPerson;
            cus.ContactPhone = o.ContactPhone;
            cus.WebAddress = o.WebAddress;
            cus.Comments = o.Comments;
            cus.Logo = o.Logo;
            cus.CreateDate = o.CreateDate.Value.UtcDateTime;
            cus.CreatedBy = o.CreatedBy.Value;
            cus.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            cus.ModifiedBy = o.ModifiedBy.Value;
            return cus;
        }

        /// <summary>
        /// Outbound customer mapping. It sends the contact and address fields and the logo, but
        /// none of the creation or modification values.
        /// </summary>
        public static Customer ConvertCustomer(CupObjects.Customer o)
        {
            if (o == null) return null;

            return new Customer()
            {
                Id = o.ID,
                Name = o.Name,
                Address = o.Address,
                Zip = o.ZIP,
                City = o.City,
                Country = o.Country,
                ContactEmail = o.ContactEmail,
                ContactPerson = o.ContactPerson,
                ContactPhone = o.ContactPhone,
                WebAddress = o.WebAddress,
                Comments = o.Comments,
                Logo = o.Logo
            };
        }

        /// <summary>
        /// This class has only an inbound converter for change logs. The parameter is not annotated
        /// as nullable, but a null still returns null.
        /// </summary>
        public static List<CupObjects.ChangeLog> ConvertChangeLogs(ICollection<ChangeLog> list)
        {
            if (list == null) return null;

            List<CupObjects.ChangeLog> tmp = new List<CupObjects.ChangeLog>();
            foreach (ChangeLog cl in list)
            {
                tmp.Add(ConvertChangeLog(cl));
            }
            return tmp;
        }

        /// <summary>
        /// CustomerID, Operation and Changes are copied as sent; every other value is required and
        /// unwrapped with .Value.
        /// </summary>
        public static CupObjects.ChangeLog ConvertChangeLog(ChangeLog c)
        {
            if (c == null) return null;

            CupObjects.ChangeLog cl = new CupObjects.ChangeLog();
            cl.ID = c.Id.Value;
            cl.CustomerID = c.CustomerID;
            cl.ObjType = c.ObjType.Value;
            cl.ObjID = c.ObjID.Value;
            cl.ChangeDate = c.ChangeDate.Value.UtcDateTime;
            cl.UserID = c.UserID.Value;
            cl.Action = c.Action.Value;
            cl.Operation = c.Operation;
            cl.Changes = c.Changes;
            return cl;
        }

        /// <summary>
        /// The elements are REST files, so the inbound ConvertFile overload runs for each one. Null
        /// input gives null.
        /// </summary>
        public static List<CupObjects.Files> ConvertFiles(ICollection<Files>? list)
        {
            if (list == null) return null;

            List<CupObjects.Files> tmp = new List<CupObjects.Files>();
            foreach (Files f in list)
            {
                tmp.Add(ConvertFile(f));
            }
            return tmp;
        }

        /// <summary>
        /// Outbound file mapping. The creation and modification dates and users are not sent.
        /// </summary>
        public static Files ConvertFile(CupObjects.Files o)
        {
            if (o == null) return null;
            return new Files()
            {
                Id = o.ID,
                CustomerID = o.CustomerID,
                Folder = o.Folder,
                Filename = o.Filename,
                State = o.State,
                Length = o.Length,
            };
        }

        /// <summary>
        /// Inbound file mapping. Every value except Folder and Filename is required and unwrapped
        /// with .Value, and both dates are converted to UTC.
        /// </summary>
        public static CupObjects.Files ConvertFile(Files o)
        {
            if (o == null) return null;

            CupObjects.Files f = new CupObjects.Files();
            f.ID = o.Id.Value;
            f.CustomerID = o.CustomerID.Value;
            f.Folder = o.Folder;
            f.Filename = o.Filename;
            // The explicit cast narrows State to a byte. Under the default unchecked arithmetic, a
            // value above 255 keeps only its low eight bits: for example, 258 becomes 2.
            f.State = (byte)o.State.Value;
            f.Length = o.Length.Value;
            f.Created = o.Created.Value.UtcDateTime;
            f.Modified = o.Modified.Value.UtcDateTime;
            f.CreatedBy = o.CreatedBy.Value;
            f.ModifiedBy = o.ModifiedBy.Value;
            return f;
        }

        /// <summary>
        /// Null input gives null. Otherwise there is one domain member per element, in input order.
        /// </summary>
        public static List<CupObjects.Member> ConvertMembers(ICollection<Member>? list)
        {
            if (list == null) return null;

            List<CupObjects.Member> tmp = new List<CupObjects.Member>();
            foreach (Member m in list)
            {
                tmp.Add(ConvertMember(m));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound member mapping. Birth is required and converted to UTC, while LastLogin is
        /// optional. Handicap and the guardian fields are copied as sent.
        /// </summary>
        public static CupObjects.Member ConvertMember(Member o)
        {
            if (o == null) return null;

            var m = new CupObjects.Member();
            m.ID = o.Id.Value;
            m.Disable = o.Disable.Value;
            m.Email = o.Email;
            m.Password = o.Password;
            m.ActivationCode = o.ActivationCode;
            m.LastLogin = (o.LastLogin == null) ? null : o.LastLogin.Value.UtcDateTime;
            m.Gender = o.Gender.Value;
            m.Name = o.Name;
            m.FirstName = o.FirstName;
            m.Address = o.Address;
            m.ZIP = o.Zip;
            m.City = o.City;
            m.Country = o.Country;
            m.Birth = o.Birth.Value.UtcDateTime;
            m.Club = o.Club;
            m.Handicap = o.Handicap;
            m.Phone = o.Phone;
            m.Image = o.Image;
            // The cast from the REST value to uint keeps the bit pattern under unchecked
            // arithmetic: -1 becomes 4294967295. The outbound cast reverses this.
            m.PrivacyFlags = (uint)o.PrivacyFlags.Value;
            m.Comment = o.Comment;
            m.GuardianFirstName = o.GuardianFirstName;
            m.GuardianName = o.GuardianName;
            m.GuardianAddress = o.GuardianAddress;
            m.GuardianZIP = o.GuardianZIP;
            m.GuardianCity = o.GuardianCity;
            m.GuardianCountry = o.GuardianCountry;
            m.CreateDate = o.CreateDate.Value.UtcDateTime;
            m.CreatedBy = o.CreatedBy.Value;
            m.ModifiedBy = o.ModifiedBy.Value;
            m.ModifyDate = o.ModifyDate.Value.UtcDateTime;
            return m;
        }

        /// <summary>
        /// Outbound member mapping. Birth is always wrapped into a DateTimeOffset using its Kind,
        /// and LastLogin only when it is set. PrivacyFlags is cast back to int, so a value above
        /// int.MaxValue is sent as a negative number and restored to the same uint inbound. The
        /// creation and modification fields are not sent.
        /// </summary>
        public static Member ConvertMember(CupObjects.Member o)
        {
            if (o == null) return null;

            return new Member()
            {
                Id = o.ID,
                Disable = o.Disable,
                Email = o.Email,
                Password = o.Password,
                ActivationCode = o.ActivationCode,
                LastLogin = (o.LastLogin == null) ? null : new DateTimeOffset(o.LastLogin.Value),
                Gender = o.Gender,
                Name = o.Name,
                FirstName = o.FirstName,
                Address = o.Address,
                Zip = o.ZIP,
                City = o.City,
                Country = o.Country,
                Birth = new DateTimeOffset(o.Birth),
                Club = o.Club,
                Handicap = o.Handicap,
                Phone = o.Phone,
                Image = o.Image,
                PrivacyFlags = (int)o.PrivacyFlags,
                Comment = o.Comment,
                GuardianFirstName = o.GuardianFirstName,
                GuardianName = o.GuardianName,
                GuardianAddress = o.GuardianAddress,
                GuardianZIP = o.GuardianZIP,
                GuardianCity = o.GuardianCity,
                GuardianCountry = o.GuardianCountry,
            };
        }

        /// <summary>
        /// This class has only an inbound converter for evaluations. Null input gives null, and the
        /// output keeps the input's count and order.
        /// </summary>
        public static List<CupObjects.CompetitionEvaluation> ConvertCompetitionEvaluations(ICollection<CompetitionEvaluation> list)
        {
            if (list == null) return null;

            List<CupObjects.CompetitionEvaluation> tmp = new List<CupObjects.CompetitionEvaluation>();
            foreach (CompetitionEvaluation ce in list)
            {
                tmp.Add(ConvertCompetitionEvaluation(ce));
            }
            return tmp;
        }

        /// <summary>
        /// Inbound evaluation mapping. The IDs, Place, Gender, Birth, Result, Faults, Disqualified
        /// and the creation values are required. TeamID, StartNumber, the name fields, Horse, Club
        /// and Result2 are copied as sent. No modification values are read.
        /// </summary>
        public static CupObjects.CompetitionEvaluation ConvertCompetitionEvaluation(CompetitionEvaluation o)
        {
            if (o == null) return null;

            var ce = new CupObjects.CompetitionEvaluation();
            ce.ID = o.Id.Value;
            ce.CompetitionID = o.CompetitionID.Value;
            ce.MemberID = o.MemberID.Value;
            ce.TeamID = o.TeamID;
            ce.Place = o.Place.Value;
            ce.StartNumber = o.StartNumber;
            ce.FirstName = o.FirstName;
            ce.Name = o.Name;
            ce.Horse = o.Horse;
            ce.Club = o.Club;
            // Handicap is required here, whereas ConvertMember copies it without .Value.
            ce.Handicap = o.Handicap.Value;
            ce.Gender = o.Gender.Value;
            ce.Birth = o.Birth.Value.UtcDateTime;
            ce.Result = o.Result.Value;
            ce.Result2 = o.Result2;
            ce.Faults = o.Faults.Value;
            ce.Disqualified = o.Disqualified.Value;
            ce.CreateDate = o.CreateDate.Value.UtcDateTime;
            ce.CreatedBy = o.CreatedBy.Value;
            return ce;
        }
        #endregion
    }
}
