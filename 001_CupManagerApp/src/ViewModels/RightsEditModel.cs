/*
 * Exposes four rights bit-flag enums as bindable true/false toggles for editing. Each enum sits in
 * a backing field behind a property. The property's setter raises its own change notification and
 * then calls UpdateAll, which re-announces every property of RightsModel whose name starts with
 * "Can". Each Can* property reads one flag with HasFlag and writes it by setting or clearing that
 * bit, then assigning the whole enum back through its property, so one toggle updates the enum and
 * refreshes the dependent bindings. SetRights loads all four enums at once.
 */
using System.Reflection;
using CupObjects;

namespace CupManagerApp.ViewModels
{
    /// <summary>
    /// Holds no rights of its own beyond the four enum fields; every Can* property is a view onto
    /// one bit of one of them, so the enums are the single source of truth.
    /// </summary>
    public class RightsEditModel  : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        
        #region Access to CupObject Flags

        /// <summary>
        /// Starts at NONE, so until SetRights or a setter runs, every Can* getter for member rights
        /// reads false.
        /// </summary>
        private CupObjects.MemberRightsEnum _MemberRights = MemberRightsEnum.NONE;
        public CupObjects.MemberRightsEnum MemberRights
        {
            get
            {
                return _MemberRights;
            }
            set
            {
                // Store first, then notify, then refresh: UpdateAll must run after the field
                // changes so bound Can* readers re-query the new value rather than the old one.
                _MemberRights = value;
                OnPropertyChanged("MemberRights");
                // Needed because changing the enum changes the answer of several Can* getters at
                // once, and those properties raise nothing themselves.
                UpdateAll();
            }
        }

        /// <summary>
        /// Backs the competition and result toggles; follows the same store, notify, refresh order
        /// as MemberRights.
        /// </summary>
        private CupObjects.CompetitionRightsEnum _CompetitionRights = CompetitionRightsEnum.NONE;
        public CupObjects.CompetitionRightsEnum CompetitionRights
        {
            get
            {
                return _CompetitionRights;
            }
            set
            {
                _CompetitionRights = value;
                OnPropertyChanged("CompetitionRights");
                UpdateAll();
            }
        }

        /// <summary>
        /// Backs the cup toggles and also the age-class toggles, which test flags of CupRightsEnum
        /// rather than an enum of their own.
        /// </summary>
        private CupObjects.CupRightsEnum _CupRights = CupRightsEnum.NONE;
        public CupObjects.CupRightsEnum CupRights
        {
            get
            {
                return _CupRights;
            }
            set
            {
                _CupRights = value;
                OnPropertyChanged("CupRights");
                UpdateAll();
            }
        }

        /// <summary>
        /// Backs the toggles for which program areas are available, such as cup, competitions,
        /// users and history.
        /// </summary>
        private CupObjects.FunctionalRightsEnum _FunctionalRights = FunctionalRightsEnum.NONE;
        public CupObjects.FunctionalRightsEnum FunctionalRights
        {
            get
            {
                return _FunctionalRights;
            }
            set
            {
                _FunctionalRights = value;
                OnPropertyChanged("FunctionalRights");
                UpdateAll();
            }
        }

        /// <summary>
        /// Raises one PropertyChanged per matching name, so a single rights change re-notifies
        /// every Can* binding even though only one or two actually changed value.
        /// </summary>
        private void UpdateAll()
        {
            // Reflects over the RightsModel type, not over this instance's type; the names found
            // are raised on this object. GetRuntimeProperties also returns inherited and
            // non-public properties.
            foreach (var p in typeof(RightsModel).GetRuntimeProperties())
            {
                // Case-sensitive prefix test, so any property whose name merely begins with "Can"
                // is announced as well.
                if (p.Name.StartsWith("Can"))
                    OnPropertyChanged(p.Name);
            }
        }

        /// <summary>
        /// Replaces all four enums in one call; any argument left out resets that enum to NONE
        /// rather than keeping its current value.
        /// </summary>
        public void SetRights(MemberRightsEnum member = MemberRightsEnum.NONE,
                            CompetitionRightsEnum comp = CompetitionRightsEnum.NONE,
                            CupRightsEnum cup = CupRightsEnum.NONE,
                            FunctionalRightsEnum func = FunctionalRightsEnum.NONE)
        {
            // Writes the backing fields directly, so no notification is raised for MemberRights,
            // CompetitionRights, CupRights or FunctionalRights themselves, only for the Can*
            // names.
            _MemberRights = member;
            _CompetitionRights = comp;
            _CupRights = cup;
            _FunctionalRights = func;
            // A single refresh after all four assignments avoids four rounds of Can*
            // notifications.
            UpdateAll();
        }

        #endregion

        #region user rights verification
        // Member rights
        public bool CanReadMember
        {
            // Each Can* getter is true only when its flag bit is set in the current enum value.
            get
            {
                return MemberRights.HasFlag(MemberRightsEnum.READ_MEMBER);
            }
            set
            {
                // True ORs the flag in; false ANDs with its complement to clear just that bit.
                // With READ_MEMBER and WRITE_MEMBER set, setting this to false leaves
                // WRITE_MEMBER. Assigning through MemberRights, not the field, triggers the
                // notification and UpdateAll.
                MemberRights = (MemberRightsEnum)(value ? (int)MemberRights | (int)MemberRightsEnum.READ_MEMBER : (int)MemberRights & ~((int)MemberRightsEnum.READ_MEMBER));
            }
        }
        public bool CanWriteMember
        {
            get
            {
                return MemberRights.HasFlag(MemberRightsEnum.WRITE_MEMBER);
            }
            set
            {
                MemberRights = (MemberRightsEnum)(value ? (int)MemberRights | (int)MemberRightsEnum.WRITE_MEMBER : (int)MemberRights & ~((int)MemberRightsEnum.WRITE_MEMBER));
            }
        }
        public bool CanWriteClubMember
        {
            get
            {
                return MemberRights.HasFlag(MemberRightsEnum.WRITE_CLUBMEMBER);
            }
            set
            {
                MemberRights = (MemberRightsEnum)(value ? (int)MemberRights | (int)MemberRightsEnum.WRITE_CLUBMEMBER : (int)MemberRights & ~((int)MemberRightsEnum.WRITE_CLUBMEMBER));
            }
        }
        public bool CanCreateMember
        {
            get
            {
                return MemberRights.HasFlag(MemberRightsEnum.CREATE_MEMBER);
            }
            set
            {
                MemberRights = (MemberRightsEnum)(value ? (int)MemberRights | (int)MemberRightsEnum.CREATE_MEMBER : (int)MemberRights & ~((int)MemberRightsEnum.CREATE_MEMBER));
            }
        }
        public bool CanCreateClubMember
        {
            get
            {
                return MemberRights.HasFlag(MemberRightsEnum.CREATE_CLUBMEMBER);
            }
            set
            {
                MemberRights = (MemberRightsEnum)(value ? (int)MemberRights | (int)MemberRightsEnum.CREATE_CLUBMEMBER : (int)MemberRights & ~((int)MemberRightsEnum.CREATE_CLUBMEMBER));
            }
        }
        public bool CanDeleteMember
        {
            get
            {
                return MemberRights.HasFlag(MemberRightsEnum.DELETE_MEMBER);
            }
            set
            {
                MemberRights = (MemberRightsEnum)(value ? (int)MemberRights | (int)MemberRightsEnum.DELETE_MEMBER : (int)MemberRights & ~((int)MemberRightsEnum.DELETE_MEMBER));
            }
        }
        public bool CanDeleteClubMember
        {
            get
            {
                return MemberRights.HasFlag(MemberRightsEnum.DELETE_CLUBMEMBER);
            }
            set
            {
                MemberRights = (MemberRightsEnum)(value ? (int)MemberRights | (int)MemberRightsEnum.DELETE_CLUBMEMBER : (int)MemberRights & ~((int)MemberRightsEnum.DELETE_CLUBMEMBER));
            }
        }

        // Competition rights
        public bool CanReadCompetition
        {
            get
            {
                // The competition group reads and writes CompetitionRights with the same bit
                // pattern as the member group.
                return CompetitionRights.HasFlag(CompetitionRightsEnum.READ_COMPETITION);
            }
            set
            {
                // Setting the same value twice still reassigns and notifies, because the setter
                // does not compare old and new.
                CompetitionRights = (CompetitionRightsEnum)(value ? (int)CompetitionRights | (int)CompetitionRightsEnum.READ_COMPETITION : (int)CompetitionRights &  ~((int)CompetitionRightsEnum.READ_COMPETITION));
            }
        }
        public bool CanReadResults
        {
            get
            {
                return CompetitionRights.HasFlag(CompetitionRightsEnum.READ_RESULTS);
            }
            set
            {
                CompetitionRights = (CompetitionRightsEnum)(value ? (int)CompetitionRights | (int)CompetitionRightsEnum.READ_RESULTS : (int)CompetitionRights &  ~((int)CompetitionRightsEnum.READ_RESULTS));
            }
        }
        public bool CanWriteCompetition
        {
            get
            {
                return CompetitionRights.HasFlag(CompetitionRightsEnum.WRITE_COMPETITION);
            }
            set
            {
                CompetitionRights = (CompetitionRightsEnum)(value ? (int)CompetitionRights | (int)CompetitionRightsEnum.WRITE_COMPETITION : (int)CompetitionRights &  ~((int)CompetitionRightsEnum.WRITE_COMPETITION));
            }
        }
        public bool CanWriteResults
        {
            get
            {
                return CompetitionRights.HasFlag(CompetitionRightsEnum.WRITE_RESULTS);
            }
            set
            {
                CompetitionRights = (CompetitionRightsEnum)(value ? (int)CompetitionRights | (int)CompetitionRightsEnum.WRITE_RESULTS : (int)CompetitionRights &  ~((int)CompetitionRightsEnum.WRITE_RESULTS));
            }
        }
        public bool CanCreateCompetition
        {
            get
            {
                return CompetitionRights.HasFlag(CompetitionRightsEnum.CREATE_COMPETITION);
            }
            set
            {
                CompetitionRights = (CompetitionRightsEnum)(value ? (int)CompetitionRights | (int)CompetitionRightsEnum.CREATE_COMPETITION : (int)CompetitionRights &  ~((int)CompetitionRightsEnum.CREATE_COMPETITION));
            }
        }
        public bool CanDeleteCompetition
        {
            get
            {
                return CompetitionRights.HasFlag(CompetitionRightsEnum.DELETE_COMPETITION);
            }
            set
            {
                CompetitionRights = (CompetitionRightsEnum)(value ? (int)CompetitionRights | (int)CompetitionRightsEnum.DELETE_COMPETITION : (int)CompetitionRights &  ~((int)CompetitionRightsEnum.DELETE_COMPETITION));
            }
        }
        public bool CanDeleteResults
        {
            get
            {
                return CompetitionRights.HasFlag(CompetitionRightsEnum.DELETE_RESULTS);
            }
            set
            {
                CompetitionRights = (CompetitionRightsEnum)(value ? (int)CompetitionRights | (int)CompetitionRightsEnum.DELETE_RESULTS : (int)CompetitionRights &  ~((int)CompetitionRightsEnum.DELETE_RESULTS));
            }
        }

        // Cup rights
        public bool CanReadCup
        {
            get
            {
                // The cup group reads and writes CupRights.
                return CupRights.HasFlag(CupRightsEnum.READ_CUP);
            }
            set
            {
                CupRights = (CupRightsEnum)(value ? (int)CupRights | (int)CupRightsEnum.READ_CUP : (int)CupRights &  ~((int)CupRightsEnum.READ_CUP));
            }
        }
        public bool CanWriteCup
        {
            get
            {
                return CupRights.HasFlag(CupRightsEnum.WRITE_CUP);
            }
            set
            {
                CupRights = (CupRightsEnum)(value ? (int)CupRights | (int)CupRightsEnum.WRITE_CUP : (int)CupRights &  ~((int)CupRightsEnum.WRITE_CUP));
            }
        }
        public bool CanCreateCup
        {
            get
            {
                return CupRights.HasFlag(CupRightsEnum.CREATE_CUP);
            }
            set
            {
                CupRights = (CupRightsEnum)(value ? (int)CupRights | (int)CupRightsEnum.CREATE_CUP : (int)CupRights &  ~((int)CupRightsEnum.CREATE_CUP));
            }
        }
        public bool CanDeleteCup
        {
            get
            {
                return CupRights.HasFlag(CupRightsEnum.DELETE_CUP);
            }
            set
            {
                CupRights = (CupRightsEnum)(value ? (int)CupRights | (int)CupRightsEnum.DELETE_CUP : (int)CupRights &  ~((int)CupRightsEnum.DELETE_CUP));
            }
        }
        public bool CanWriteAgeClass
        {
            get
            {
                // Age-class rights live in CupRights, so toggling one of them also raises a
                // CupRights change.
                return CupRights.HasFlag(CupRightsEnum.WRITE_AGECLASS);
            }
            set
            {
                CupRights = (CupRightsEnum)(value ? (int)CupRights | (int)CupRightsEnum.WRITE_AGECLASS : (int)CupRights &  ~((int)CupRightsEnum.WRITE_AGECLASS));
            }
        }
        public bool CanCreateAgeClass
        {
            get
            {
                return CupRights.HasFlag(CupRightsEnum.CREATE_AGECLASS);
            }
            set
            {
                CupRights = (CupRightsEnum)(value ? (int)CupRights | (int)CupRightsEnum.CREATE_AGECLASS : (int)CupRights &  ~((int)CupRightsEnum.CREATE_AGECLASS));
            }
        }
        public bool CanDeleteAgeClass
        {
            get
            {
                return CupRights.HasFlag(CupRightsEnum.DELETE_AGECLASS);
            }
            set
            {
                CupRights = (CupRightsEnum)(value ? (int)CupRights | (int)CupRightsEnum.DELETE_AGECLASS : (int)CupRights &  ~((int)CupRightsEnum.DELETE_AGECLASS));
            }
        }

        // Functional rights
        public bool CanCup
        {
            get
            {
                // The functional group reads and writes FunctionalRights with the same pattern.
                return FunctionalRights.HasFlag(FunctionalRightsEnum.CUP);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.CUP : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.CUP));
            }
        }
        public bool CanCompetitions
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.COMPETITIONS);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.COMPETITIONS : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.COMPETITIONS));
            }
        }
        public bool CanCupMembers
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.CUPMEMBERS);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.CUPMEMBERS : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.CUPMEMBERS));
            }
        }
        public bool CanAgeClasses
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.AGECLASSES);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.AGECLASSES : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.AGECLASSES));
            }
        }
        public bool CanContests
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.CONTESTS);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.CONTESTS : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.CONTESTS));
            }
        }
        public bool CanCupRegistration
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.CUPREGISTRATION);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.CUPREGISTRATION : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.CUPREGISTRATION));
            }
        }
        public bool CanEvaluation
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.EVALUATION);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.EVALUATION : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.EVALUATION));
            }
        }
        public bool CanUsers
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.USERS);
            }
            set
            {
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.USERS : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.USERS));
            }
        }
        public bool CanHistory
        {
            get
            {
                return FunctionalRights.HasFlag(FunctionalRightsEnum.HISTORY);
            }
            set
            {
                // Like every other setter, ends in a full UpdateAll pass via the FunctionalRights
                // setter.
                FunctionalRights = (FunctionalRightsEnum)(value ? (int)FunctionalRights | (int)FunctionalRightsEnum.HISTORY : (int)FunctionalRights &  ~((int)FunctionalRightsEnum.HISTORY));
            }
        }

        #endregion
    }
}
