/*
 * A user control lets the user pick one local file, upload it through the shared
 * ViewModelBase.Client and hold the resulting server record in the bindable File property.
 * FileType chooses which extensions the picker offers. The select handler creates a record when
 * none is bound, uploads into it and re-reads it. The view handler downloads the bound file to the
 * desktop and opens it with the system launcher. The delete handler removes it on the server and
 * clears File.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using Avalonia.Styling;
using CupManagerApp.ViewModels;
using CupObjects;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace CupManagerApp.Views
{
    public partial class SelectFileView : UserControl
    {
        /// <summary>
        /// Styled so a parent can bind it two-way; it stays null until bound or uploaded, and the
        /// view and delete buttons do nothing while it is null.
        /// </summary>
        public static readonly StyledProperty<Files> FileProperty =
            AvaloniaProperty.Register<SelectFileView, Files>(nameof(File));

        /// <summary>
        /// Defaults to "image"; the comparisons below are exact and case-sensitive, so any value
        /// other than "pdf", "image" or "html" leaves the picker without a filter.
        /// </summary>
        public static readonly StyledProperty<string> FileTypeProperty =
            AvaloniaProperty.Register<SelectFileView, string>(nameof(FileType), "image");


        public SelectFileView()
        {
            InitializeComponent();
        }

        public Files File
        {
            get { return GetValue(FileProperty); }
            set { SetValue(FileProperty, value); }
        }

        public string FileType
        {
            get { return GetValue(FileTypeProperty); }
            set { SetValue(FileTypeProperty, value); }
        }



        private async void btSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var options = new FilePickerOpenOptions()
                {
                    Title = "Datei auswählen",
                    AllowMultiple = false
                };
                if (FileType == "pdf")
                    options.FileTypeFilter = new List<FilePickerFileType>() { new FilePickerFileType("PDF Datei") { Patterns = new List<string>() { "*.pdf" } } };
                if (FileType == "image")
                    options.FileTypeFilter = new List<FilePickerFileType>() { new FilePickerFileType("Bild Dateien") { Patterns = new List<string>() { "*.jpg", "*.jpeg", "*.png", "*.svg" } }, new FilePickerFileType("JPG Datei") { Patterns = new List<string>() { "*.jpg", "*.jpeg" } }, new FilePickerFileType("PNG Datei") { Patterns = new List<string>() { "*.png" } }, new FilePickerFileType("SVG Datei") { Patterns = new List<string>() { "*.svg" } } };
                if (FileType == "html")
                    options.FileTypeFilter = new List<FilePickerFileType>() { new FilePickerFileType("HTML Datei") { Patterns = new List<string>() { "*.html", "*.htm" } } };

                // GetTopLevel returns null when the control is not attached to a window, and the
                // resulting exception ends in the catch below.
                var files = await TopLevel.GetTopLevel(this).StorageProvider.OpenFilePickerAsync(options);
                // A cancelled picker yields an empty list, so File keeps its current value.
                if (files == null || !files.Any())
                {
                    return;
                }
                // Works on a local copy so File is written only once the upload outcome is known.
                var file = File;

                // Without a bound file, a server record for the current cup's customer (or, before
                // any cup is chosen, the customer of the cup being created) is created first so the
                // upload has an ID to target.
                if (file == null)
                {
                    file = new Files();
                    file.CustomerID = (ViewModelBase.MainModelS.CurrentCup ?? ViewModelBase.MainModelS.CupModel.FormCup).CustomerID;
                    file = await ViewModelBase.Client.CreateFile(file);
                }
                // The upload call is not awaited and blocks until it returns; with AllowMultiple
                // off, the first path is the only one.
                if (ViewModelBase.Client.UploadFile(file.ID, files.First().Path.LocalPath))
                {
                    // Re-reading the record makes File reflect what the server stored after the
                    // upload.
                    File = await ViewModelBase.Client.GetFile(file.ID);
                }
                else
                {
                    // A failed upload keeps the record it targeted, so a retry uses it again
                    // instead of creating another.
                    File = file;
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, including a failed create, is only traced, and File keeps whatever
                // it held before.
                Trace.WriteLine(ex);
            }
        }

        private async void btView_Click(object sender, RoutedEventArgs e)
        {
            if (File != null)
            {
                try
                {
                    var tl = TopLevel.GetTopLevel(this);
                    var folder = await tl.StorageProvider.TryGetWellKnownFolderAsync(WellKnownFolder.Desktop);
                    // A null download writes and launches nothing.
                    var content = await ViewModelBase.Client.DownloadFile(File.ID);
                    if (content != null)
                    {

                        IStorageFile file = await folder.CreateFileAsync(File.Filename);
                        using var s = await file.OpenWriteAsync();
                        await s.WriteAsync(content);
                        // Closing here, not at the end of the using scope, finishes the write
                        // before the launcher hands the file to another program.
                        s.Close();

                        await tl.Launcher.LaunchFileAsync(file);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        private async void btDelete_Click(object sender, RoutedEventArgs e)
        {
            if (File != null)
            {
                // File is cleared only when the server reports success, so a refused delete leaves
                // the binding intact.
                if (await ViewModelBase.Client.DeleteFile(File.ID))
                    File = null;
            }
        }
    }
}
