/*
 * Edits a single competition held in FormCompetition and sends it to Client on save. Assigning
 * FormCompetition clears the member selection, relinks groups and steps to their parents, raises
 * notifications for the properties derived from it, and rebuilds ExcludeCompetitions from
 * Competitions. Assigning Competitions rebuilds that list too, so the two can be set in either
 * order. Commands add or remove groups, teams and members directly on FormCompetition, and each is
 * guarded by a Can property built on Rights. Saving copies the checked exclusion rows back into
 * NotWithCompList, then on success clears the form and returns to PreviousView.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CupObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using CupManagerApp.Views;

namespace CupManagerApp.ViewModels
{
    public class CompetitionViewModel : ViewModelBase
    {
        private Competition _FormCompetition;
        public Competition FormCompetition
        {
            get { return _FormCompetition; }
            set
            {
                _FormCompetition = value;
                // The member selection refers to the previous competition's Members, so it is
                // dropped. Assigning it also raises CanRemoveMember.
                SelectedMembers = null;

                // Runs before the notifications below, so anything they refresh finds groups and
                // steps already linked to this competition.
                UpdateParents();

                OnPropertyChanged();
                OnPropertyChanged("CanSave");
                OnPropertyChanged("SelectedCompetitionType");
                OnPropertyChanged("CanAddGroup");
                OnPropertyChanged("CanAddTeam");
                OnPropertyChanged("SelectedAgeClass");

                // The exclusion list is rebuilt only when both this and Competitions are set.
                // Assigning null reaches loadExcludeCompetitions, which returns at once and leaves
                // the old rows in place.
                if (Competitions != null)
                {
                    loadExcludeCompetitions();
                }
            }
        }

        private ObservableCollection<Competition> _Competitions;
        public ObservableCollection<Competition> Competitions
        {
            get { return _Competitions; }
            set
            {
                // Stores the caller's list as it is and raises no notification. The list is read
                // only to build the exclusion rows.
                _Competitions = value;
                if (FormCompetition != null)
                {
                    loadExcludeCompetitions();
                }
            }
        }

        /// <summary>
        /// Created once in the constructor and refilled in place, so views bound to it keep the
        /// same instance.
        /// </summary>
        private ObservableCollectionEx<ExcludeCompetition> excludeCompetitions;
        public ObservableCollectionEx<ExcludeCompetition> ExcludeCompetitions
        {
            get { return excludeCompetitions; }
        }
        /// <summary>
        /// Builds one row for every competition in Competitions except the one whose ID equals
        /// FormCompetition.ID, and checks Exclude when that ID is in NotWithCompList. Example: with
        /// competitions 1, 2 and 3, editing 2 whose NotWithCompList is [3] gives row 1 unchecked
        /// and row 3 checked.
        /// </summary>
        void loadExcludeCompetitions()
        {
            if (FormCompetition == null || Competitions == null) return;
            excludeCompetitions.Clear();

            // LargeUpdate stays set for the whole fill and is cleared after the last Add.
            excludeCompetitions.LargeUpdate = true;
            foreach (var comp in this.Competitions)
            {
                if (comp.ID != FormCompetition.ID)
                {
                    ExcludeCompetition e = new ExcludeCompetition();
                    e.Competition = comp;
                    e.Exclude = FormCompetition.NotWithCompList.Contains(comp.ID);
                    excludeCompetitions.Add(e);
                }
            }
            excludeCompetitions.LargeUpdate = false;
        }

        /// <summary>
        /// Fills the type combo with the four CompetitionType values as keys and German labels.
        /// SelectedCompetitionType looks items up by these keys.
        /// </summary>
        public CompetitionViewModel()
        {
            excludeCompetitions = new ObservableCollectionEx<ExcludeCompetition>();
            CompetitionTypeList.Add(new ComboBoxDataItem((int)CompetitionType.ByTime, "Zeit"));
            CompetitionTypeList.Add(new ComboBoxDataItem((int)CompetitionType.ByPoints, "Punkte"));
            CompetitionTypeList.Add(new ComboBoxDataItem((int)CompetitionType.HighestValue, "Höchster Wert"));
            CompetitionTypeList.Add(new ComboBoxDataItem((int)CompetitionType.PercentageValue, "Höchster Wert im Verhältnis"));
        }

        public ICommand AddGroupCommand
        {
            get { return new RelayCommand(AddGroupAction); }
        }

        public bool CanAddGroup
        {
            // Either the write right or the create right is enough, so a user who may only create
            // can still add groups to a new competition.
            get { return FormCompetition != null && (Rights.CanWriteCompetition || Rights.CanCreateCompetition); }
        }

        public void AddGroupAction()
        {
            if (!CanAddGroup) return;

            // The new group gets the competition's ID and the same parent link that UpdateParents
            // sets.
            FormCompetition.Groups.Add(new CompetitionGroup() { CompetitionID = FormCompetition.ID, Name = "Neue Gruppe", ParentCompetition = FormCompetition });
        }



        private ComboBoxDataItems _CompetitionTypeList = new ComboBoxDataItems();
        public ComboBoxDataItems CompetitionTypeList
        {
            get { return _CompetitionTypeList; }
        }

        /// <summary>
        /// Maps between the int stored in FormCompetition.CompetitionType and the combo item with
        /// that key. The setter ignores a null item or a missing form.
        /// </summary>
        public ComboBoxDataItem SelectedCompetitionType
        {
            get
            {
                if (FormCompetition != null)
                {
                    return CompetitionTypeList.GetItem(FormCompetition.CompetitionType);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value != null && FormCompetition != null)
                {
                    FormCompetition.CompetitionType = value.KeyAsInt;
                }
            }
        }


        public ICommand SaveCommand
        {
            get { return new RelayCommand(SaveAction); }
        }

        public bool CanSave
        {
            // A new object needs the create right and an existing one needs the write right, and
            // an age class must resolve. SelectedAgeClass raises this property whenever it
            // changes.
            get { return FormCompetition != null && SelectedAgeClass != null && ((FormCompetition.IsNewObject && Rights.CanCreateCompetition) || (!FormCompetition.IsNewObject && Rights.CanWriteCompetition)); }
        }

        /// <summary>
        /// Returns at once when CanSave is false. Otherwise it shows the loading indicator,
        /// normalises the form, and calls CreateCompetition or UpdateCompetition depending on
        /// IsNewObject. A null result shows an error with Client.LastError appended and keeps the
        /// form open for another try.
        /// </summary>
        public async void SaveAction()
        {
            if (!CanSave) return;
  

            MainModel.ShowLoading = true;

            // Keeps only the calendar date and marks it UTC. A start stored at 14:30 becomes
            // midnight of the same day, so no time of day or zone offset travels with it.
            FormCompetition.StartDate = new DateTime(FormCompetition.StartDate.Year, FormCompetition.StartDate.Month, FormCompetition.StartDate.Day, 0, 0, 0, DateTimeKind.Utc);

            // The checked rows replace NotWithCompList completely, so unchecking a row removes its
            // ID.
            FormCompetition.NotWithCompList = excludeCompetitions.Where(a => a.Exclude == true).Select(a => a.Competition.ID).ToList();

            if (FormCompetition.IsNewObject)
            {
                var newComp = await Client.CreateCompetition(FormCompetition);
                if (newComp != null)
                {
                    // Clearing the form before switching views also clears SelectedMembers.
                    // LoadData then refreshes the list view from Client.
                    FormCompetition = null;
                    MainModel.CompetitionsModel.LoadData();
                    MainModel.CurrentView = PreviousView;
                }
                else
                {
                    await ShowMessageBoxError("Prüfung anlegen", "Die neue Prüfung konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }
            else
            {
                var newComp = await Client.UpdateCompetition(FormCompetition);
                if (newComp != null)
                {
                    FormCompetition = null;
                    MainModel.CompetitionsModel.LoadData();
                    MainModel.CurrentView = PreviousView;
                }
                else
                {
                    await ShowMessageBoxError("Prüfung speichern", "Die Prüfung konnte nicht gespeichert werden." + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }
            }

            MainModel.ShowLoading = false;


            

        }

        public ComboBoxDataItems AgeClasses
        {
            get { return MainModel.AgeClassesCBI; }
        }

        /// <summary>
        /// Resolves the age class from FormCompetition.AgeClassID through MainModel.GetAgeClass.
        /// Setting null leaves the ID unchanged but still raises both notifications.
        /// </summary>
        public AgeClass SelectedAgeClass
        {
            get
            {
                if (FormCompetition != null)
                    return MainModel.GetAgeClass(FormCompetition.AgeClassID);
                else
                    return null;
            }

            set
            {
                if (value!=null)
                FormCompetition.AgeClassID = value.ID;

                OnPropertyChanged();
                OnPropertyChanged("CanSave");
            }
        }

        private List<CompetitionMember> _SelectedMembers;
        public List<CompetitionMember> SelectedMembers
        {
            get { return _SelectedMembers; }
            set
            {
                _SelectedMembers = value;
                OnPropertyChanged();
                OnPropertyChanged("CanRemoveMember");
            }
        }


        public ICommand RemoveMemberCommand
        {
            get { return new RelayCommand(RemoveMemberAction); }
        }

        public bool CanRemoveMember
        {
            // Needs at least one selected member as well as the write right.
            get { return FormCompetition != null && SelectedMembers != null && SelectedMembers.Count > 0 && Rights.CanWriteCompetition; }
        }

        public void RemoveMemberAction()
        {
            if (!CanRemoveMember) return;

            // Walks SelectedMembers and removes each entry from FormCompetition.Members by
            // reference.
            foreach (var mem in SelectedMembers)
            {
                FormCompetition.Members.Remove(mem);
            }
        }

        public ICommand AddMemberCommand
        {
            get { return new RelayCommand(AddMemberAction); }
        }

        public bool CanAddMember
        {
            get { return FormCompetition != null && Rights.CanWriteCompetition; }
        }

        /// <summary>
        /// Hands the member IDs already in the competition to SelectCupMemberModel and switches to
        /// its view with this view as the way back. It then subscribes to MembersSelected; the
        /// handler unsubscribes itself, so each add round gets one callback.
        /// </summary>
        public void AddMemberAction()
        {
            if (!CanAddMember) return;

            MainModel.SelectCupMemberModel.LoadData(FormCompetition.Members.Select(a => a.MemberID).ToList());

            MainModel.SelectCupMemberModel.PreviousView = CupViews.Competition;

            MainModel.CurrentView = CupViews.SelectCupMember;

            MainModel.SelectCupMemberModel.MembersSelected += SelectMemberModel_MemberSelected;

        }

        /// <summary>
        /// Adds each picked cup member whose MemberID is not yet among FormCompetition.Members, so
        /// picking a member twice adds them once. New entries are accepted at once and stamped with
        /// the current UTC time.
        /// </summary>
        private void SelectMemberModel_MemberSelected(List<CupMember> selectedMembers)
        {
            MainModel.SelectCupMemberModel.MembersSelected -= SelectMemberModel_MemberSelected;
            foreach (var member in selectedMembers)
            {
                if (!FormCompetition.Members.Select(a => a.MemberID).Contains(member.MemberID))
                {
                    CompetitionMember newMember = new CompetitionMember();
                    newMember.MemberID = member.MemberID;
                    newMember.Member = member.Member;
                    newMember.CupMember = member;
                    newMember.Accepted = true;
                    newMember.CompetitionID = FormCompetition.ID;
                    newMember.JoinDate = DateTime.UtcNow;

                    FormCompetition.Members.Add(newMember);
                }
            }
        }

        public ICommand AddTeamCommand
        {
            get { return new RelayCommand(AddTeamAction); }
        }

        public bool CanAddTeam
        {
            get { return FormCompetition != null && Rights.CanWriteCompetition; }
        }

        public void AddTeamAction()
        {
            if (!CanAddTeam) return;

            // The name comes from the current count: with two teams, the new one is named "Team
            // 3".
            FormCompetition.Teams.Add(new CompetitionTeam() { Name = "Team " + (FormCompetition.Teams.Count + 1).ToString() });
        }

        private CompetitionTeam _SelectedTeam;
        public CompetitionTeam SelectedTeam
        {
            get { return _SelectedTeam; }
            set
            {
                _SelectedTeam = value;
                OnPropertyChanged();
                OnPropertyChanged("CanRemoveTeam");
            }
        }

        public ICommand RemoveTeamCommand
        {
            get { return new RelayCommand(RemoveTeamAction); }
        }

        public bool CanRemoveTeam
        {
            get { return FormCompetition != null && SelectedTeam != null && Rights.CanWriteCompetition; }
        }

        public void RemoveTeamAction()
        {
            if (!CanRemoveTeam) return;

            FormCompetition.Teams.Remove(SelectedTeam);
            // Clearing the selection raises CanRemoveTeam, so the command is disabled until
            // another team is picked.
            SelectedTeam = null;
        }

        public override void CloseViewAction()
        {
            // Dropping the form also clears SelectedMembers before the view returns to
            // PreviousView.
            FormCompetition = null;

            MainModel.CurrentView = PreviousView;
        }

        /// <summary>
        /// Sets ParentCompetition on each group and ParentGroup on each step, so all back links
        /// point into the object now being edited. Does nothing when the form is null.
        /// </summary>
        private void UpdateParents()
        {
            if (FormCompetition != null)
            {
                foreach (CompetitionGroup group in FormCompetition.Groups)
                {
                    group.ParentCompetition = FormCompetition;

                    foreach (CompetitionStep step in group.Steps)
                    {
                        step.ParentGroup = group;
                    }
                }
            }
        }

        
    }


    /// <summary>
    /// One row of the exclusion list: a competition paired with a checkbox flag. Both properties
    /// raise change notifications, so a bound list updates row by row.
    /// </summary>
    public class ExcludeCompetition : ObservableObject
    {
        private bool _Exclude;
        public bool Exclude
        {
            get { return _Exclude; }
            set
            {
                _Exclude = value;
                OnPropertyChanged();
            }
        }

        private Competition _Competition;
        public Competition Competition
        {
            get { return _Competition; }
            set
            {
                _Competition = value;
                OnPropertyChanged();
            }
        }

        public ExcludeCompetition()
        {


        }
    }
}
