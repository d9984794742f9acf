/*
 * Lists the competitions of MainModel.CurrentCup and drives the actions on the selected one. Add
 * and edit hand a competition, this list and the current view to MainModelS.CompetitionModel, then
 * switch to its view; that model calls LoadData after saving. Enable and disable send a stripped
 * request to Client and swap the returned object into the list in place. Export writes one
 * competition as XML with its server IDs cleared, and import reads any number of such files and
 * creates each one in the current cup. Every change of SelectedCompetition raises all Can
 * properties through UpdateMenu.
 */
using Avalonia.Platform.Storage;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using CupObjects;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Xml;
using System.Xml.Serialization;
using CupManagerApp.Views;

namespace CupManagerApp.ViewModels
{
    public class CompetitionsViewModel : ViewModelBase
    {
        /// <summary>
        /// Created once in the constructor and refilled in place. It is also handed to
        /// CompetitionModel as its Competitions.
        /// </summary>
        private ObservableCollection<CupObjects.Competition> _Competitions;
        public ObservableCollection<CupObjects.Competition> Competitions
        {
            get { return _Competitions; }
        }

        private Competition _SelectedCompetition;
        public Competition SelectedCompetition
        {
            get { return _SelectedCompetition; }
            set
            {
                _SelectedCompetition = value;
                UpdateMenu();
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raises every Can property the menu binds to, because each one depends on
        /// SelectedCompetition or Rights.
        /// </summary>
        private void UpdateMenu()
        {
            OnPropertyChanged("CanAddCompetition");
            OnPropertyChanged("CanEditCompetition");
            OnPropertyChanged("CanDeleteCompetition");
            OnPropertyChanged("CanImportCompetition");
            OnPropertyChanged("CanEnableCompetition");
            OnPropertyChanged("CanDisableCompetition");
            OnPropertyChanged("CanExportCompetition");
        }

        /// <summary>
        /// Clears the selection and the list before fetching. A failed fetch therefore leaves an
        /// empty list plus an error message, and an empty result leaves the list empty with no
        /// message.
        /// </summary>
        public async void LoadData()
        {
            MainModel.ShowLoading = true;
            SelectedCompetition = null;

            Competitions.Clear();

            List<Competition> comps = await Client.GetCompetitions(MainModel.CurrentCup.ID);
            if (comps != null)
            {
                foreach (Competition comp in comps)
                {
                    Competitions.Add(comp);
                }
            }
            else
            {
                await ShowMessageBoxError("Prüfungen", "Beim Laden der Prüfungen ist ein Fehler aufgetreten: " + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
            }

            MainModel.ShowLoading = false;
        }

        public CompetitionsViewModel()
        {
            _Competitions = new ObservableCollection<Competition>();
        }

        public ICommand AddCompetitionCommand
        {
            get { return new RelayCommand(AddCompetitionAction); }
        }

        public void AddCompetitionAction()
        {
            if (!CanAddCompetition) return;

   
            // A new competition starts with MaxMembers 999 and one default group linked back to
            // it.
            MainModelS.CompetitionModel.FormCompetition = new Competition() { CupID = MainModel.CurrentCup.ID, MaxMembers = 999, Name = "Neue Prüfung" };
            MainModelS.CompetitionModel.FormCompetition.Groups.Add(new CompetitionGroup() { ParentCompetition = MainModelS.CompetitionModel.FormCompetition, Name = "Neue Gruppe" });

            // FormCompetition is assigned before Competitions, so the exclusion rows are rebuilt
            // in the Competitions setter once this list arrives.
            MainModelS.CompetitionModel.Competitions = this.Competitions;
            // The current view is stored before switching, so closing or saving the form returns
            // here.
            MainModelS.CompetitionModel.PreviousView = MainModelS.CurrentView;
            MainModelS.CurrentView = CupViews.Competition;

        }

        public bool CanAddCompetition
        {
            get { return Rights.CanCreateCompetition; }
        }

        public ICommand EditCompetitionCommand
        {
            get { return new RelayCommand(EditCompetitionAction); }
        }

        public bool CanEditCompetition
        {
            get { return SelectedCompetition != null; }
        }

        public void EditCompetitionAction()
        {
            if (!CanEditCompetition) return;

   
            // Fetches the competition from Client by the selected ID and edits that result. On
            // failure the view stays as it is and an error is shown.
            Dispatcher.UIThread.InvokeAsync(async () =>
            {
                MainModel.ShowLoading = true; 

                Competition comp = await Client.GetCompetition(SelectedCompetition.ID);
                if (comp != null)
                {
                    MainModelS.CompetitionModel.FormCompetition = comp;

                    MainModelS.CompetitionModel.Competitions = this.Competitions;
                    MainModelS.CompetitionModel.PreviousView = MainModelS.CurrentView;
                    MainModelS.CurrentView = CupViews.Competition;
                }
                else
                {
                    await ShowMessageBoxError("Prüfung", "Beim Laden der Prüfung ist ein Fehler aufgetreten: " + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }


                MainModel.ShowLoading = false;
            });   
        }

        public ICommand DeleteCompetitionCommand
        {
            get { return new RelayCommand(DeleteCompetitionAction); }
        }

        public bool CanDeleteCompetition
        {
            get { return SelectedCompetition != null && Rights.CanDeleteCompetition; }
        }

        /// <summary>
        /// Asks for confirmation, naming the competition. The item is removed from the list only
        /// when DeleteCompetition returns true; a false result just ends the loading state.
        /// </summary>
        public void DeleteCompetitionAction()
        {
            if (!CanDeleteCompetition) return;
   
            Dispatcher.UIThread.InvokeAsync(
                async () => {
                    var messageBoxResult = await ShowMessageBoxQuestion("Prüfung löschen?", "Willst du die Prüfung '" + SelectedCompetition.Name + "' löschen?");
                    if (messageBoxResult == MessageResult.Yes)
                    {
                        MainModel.ShowLoading = true;

                        if (await Client.DeleteCompetition(SelectedCompetition.ID))
                        {
                            // The selection is cleared before the removal, so the Can properties
                            // refresh and no binding keeps the removed item.
                            var delItem = SelectedCompetition;
                            SelectedCompetition = null;
                            Competitions.Remove(delItem);
                        }

                        MainModel.ShowLoading = false;
                    }
                });   
        }

        public ICommand EnableCompetitionCommand
        {
            get { return new RelayCommand(EnableCompetitionAction); }
        }

        public bool CanEnableCompetition
        {
            // Enabling checks the Disable flag, while CanDisableCompetition checks Active instead.
            get { return SelectedCompetition != null && SelectedCompetition.Disable && Rights.CanWriteCompetition; }
        }

        public void EnableCompetitionAction()
        {
            if (!CanEnableCompetition) return;

            Dispatcher.UIThread.InvokeAsync(
               async () => {

                   // The request is built from the selected competition with only Disable changed.
                   // Groups, Teams and Members are set to null, so none of these collections goes
                   // into the update sent to Client.
                   Competition comp = new Competition(SelectedCompetition);

                   comp.Disable = false;
                   comp.Groups = null;
                   comp.Teams = null;
                   comp.Members = null;

                   MainModel.ShowLoading = true;

                   Competition updated = await Client.UpdateCompetition(comp);
                   if (updated != null)
                   {
                       // The returned object replaces the selected one at the same index.
                       // Selecting it again reruns UpdateMenu, so the Can properties reflect the
                       // new state.
                       var index = this.Competitions.IndexOf(this.SelectedCompetition);
                       this.Competitions[index] = updated;
                       this.SelectedCompetition = updated;
                   }
                   else
                   {
                       await ShowMessageBoxError("Prüfung aktivieren", "Es ist ein Fehler aufgetreten:" + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                   }

                   MainModel.ShowLoading = false;
               });
        }

        public ICommand DisableCompetitionCommand
        {
            get { return new RelayCommand(DisableCompetitionAction); }
        }

        public bool CanDisableCompetition
        {
            get { return SelectedCompetition != null && SelectedCompetition.Active && Rights.CanWriteCompetition; }
        }

        public void DisableCompetitionAction()
        {
            if (!CanDisableCompetition) return;

            Dispatcher.UIThread.InvokeAsync(
                async () => {

                // Same steps as enabling, except that Disable is set to true.
                Competition comp = new Competition(SelectedCompetition);

                comp.Disable = true;
                comp.Groups = null;
                comp.Teams = null;
                comp.Members = null;

                MainModel.ShowLoading = true;

                Competition updated = await Client.UpdateCompetition(comp);
                if (updated != null)
                {
                    var index = this.Competitions.IndexOf(this.SelectedCompetition);
                    this.Competitions[index] = updated;
                    this.SelectedCompetition = updated;
                }
                else
                {
                    await ShowMessageBoxError("Prüfung deaktivieren", "Es ist ein Fehler aufgetreten:" + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                }

                MainModel.ShowLoading = false;
                });
        }

        public ICommand ExportCompetitionCommand
        {
            get { return new RelayCommand(ExportCompetitionAction); }
        }

        public bool CanExportCompetition
        {
            get { return SelectedCompetition != null; }
        }

        public void ExportCompetitionAction()
        {
            if (!CanExportCompetition) return;
        
            Dispatcher.UIThread.InvokeAsync(
                async () => {

                    MainModel.ShowLoading = true;

                    // Exports the competition freshly loaded from Client rather than the list
                    // item, then clears the fields that tie it to this cup and its server records.
                    Competition competition = await Client.GetCompetition(SelectedCompetition.ID);
                    if (competition != null)
                    {
                        // Zeroes the competition's IDs and audit fields and drops members, results
                        // and teams, so the file holds only the definition. Groups and steps are
                        // kept, but their own IDs, parent IDs and audit fields are zeroed as well.
                        competition.ID = 0;
                        competition.CupID = 0;
                        competition.Disable = false;
                        competition.CreatedBy = 0;
                        competition.ModifiedBy = 0;
                        competition.MemberCount = 0;
                        competition.Members = null;
                        competition.Results = null;
                        competition.Teams = null;
                        foreach (var grp in competition.Groups)
                        {
                            grp.ID = 0;
                            grp.CompetitionID = 0;
                            grp.CreatedBy = 0;
                            grp.ModifiedBy = 0;
                            foreach (var step in grp.Steps)
                            {
                                step.ID = 0;
                                step.CompetitionGroupID = 0;
                                step.CreatedBy = 0;
                                step.ModifiedBy = 0;
                            }
                        }

                        try
                        {
                            var files = await App.Current.StorageProvider.SaveFilePickerAsync(new FilePickerSaveOptions()
                            {
                                Title = "Prüfung exportieren",
                                SuggestedFileName = App.CleanFilename(competition.Name) + ".xml",
                                FileTypeChoices = new List<FilePickerFileType>() {
                                    new FilePickerFileType("XML Datei") {
                                        Patterns = new List<string>() { "*.xml" } } }
                            });

                            // The picker returns null when the user cancels. Nothing is written
                            // then, and loading is switched off before returning.
                            if (files == null)
                            {
                                MainModel.ShowLoading = false;
                                return;
                            }

                            XmlSerializer serializer = new XmlSerializer(typeof(Competition));

                            using var stream = await files.OpenWriteAsync();

                            serializer.Serialize(stream, competition);

                            // Should Serialize throw, the using still closes the stream before
                            // the catch below shows the message.
                            stream.Close();
                            stream.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // Errors from the picker, the stream or the serializer all end here
                            // and show the exception message.
                            await ShowMessageBoxError("Prüfung exportieren", "Es ist ein Fehler aufgetreten:" + ex.Message);
                            System.Diagnostics.Trace.WriteLine(ex.Message);
                        }
                    }
                    else
                    {
                        await ShowMessageBoxError("Prüfung exportieren", "Es ist ein Fehler aufgetreten:" + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                    }

                    MainModel.ShowLoading = false;
                });   
        }

        public ICommand ImportCompetitionCommand
        {
            get { return new RelayCommand(ImportCompetitionAction); }
        }

        public bool CanImportCompetition
        {
            get { return Rights.CanCreateCompetition; }
        }

        /// <summary>
        /// Lets the user pick several XML files and creates one competition per file in the current
        /// cup. A failing file shows its own error, and the loop goes on with the next file.
        /// </summary>
        public async void ImportCompetitionAction()
        {
            if (!CanImportCompetition) return;

            MainModel.ShowLoading = true;
            try
            {

                var files = await App.Current.StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions()
                {
                    Title = "Prüfungen importieren",
                    AllowMultiple = true,
                    FileTypeFilter = new List<FilePickerFileType>() {
                        new FilePickerFileType("XML Datei") {
                            Patterns = new List<string>() { "*.xml" } } }
                });

                // Returning here still runs the outer finally, so the loading indicator is
                // switched off when the user cancels.
                if (files == null || files.Count == 0) return;

                XmlSerializer serializer = new XmlSerializer(typeof(Competition));

                foreach (var f in files)
                {
                    Stream fileStream = null;
                    try
                    {
                        fileStream = await f.OpenReadAsync();

                        // DTD processing is prohibited and no resolver is set, so reading the file
                        // cannot pull in external content.
                        XmlReaderSettings readerSettings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                        Competition c = (Competition)serializer.Deserialize(XmlReader.Create(fileStream, readerSettings));

                        // Exported files carry CupID 0, so the imported competition is placed in
                        // the cup that is open now.
                        c.CupID = MainModelS.CurrentCup.ID;

                        // An age class unknown here falls back to the first entry of
                        // MainModel.AgeClasses. With no age classes at all, First throws and the
                        // per-file catch reports the error.
                        if (!MainModel.AgeClasses.Select(a => a.ID).Contains(c.AgeClassID))
                            c.AgeClassID = MainModel.AgeClasses.First().ID;

                        var compNew = await Client.CreateCompetition(c);
                        if (compNew != null)
                        {
                            Competitions.Add(compNew);
                        }
                        else
                        {
                            await ShowMessageBoxError("Prüfung importieren", "Es ist ein Fehler aufgetreten:" + (!string.IsNullOrWhiteSpace(Client.LastError) ? "\r\n" + Client.LastError : ""));
                        }

                    }
                    catch (Exception ex)
                    {
                        await ShowMessageBoxError("Prüfung importieren", "Es ist ein Fehler aufgetreten:" + ex.Message);
                        System.Diagnostics.Trace.WriteLine(ex.Message);
                    }
                    finally
                    {
                        // Closes each file's stream whether creation succeeded or failed.
                        fileStream?.Dispose();
                        fileStream = null;
                    }
                }

            }
            catch (Exception ex)
            {
                // Catches errors raised outside the per-file loop, such as errors from the picker
                // itself.
                await ShowMessageBoxError("Prüfung importieren", "Es ist ein Fehler aufgetreten:" + ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                MainModel.ShowLoading = false;
            }
        }
    }

}
