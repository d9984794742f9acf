/*
 * Shows the contest info held by the shared static main model, and tells that main model when the
 * window closes.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views;

public partial class ContestInfoWnd : Window
{
    public ContestInfoWnd()
    {
        InitializeComponent();
        DataContext = ViewModelBase.MainModelS?.ContestInfoModel;

        Closed += ContestInfoWnd_Closed;
    }

    private void ContestInfoWnd_Closed(object? sender, EventArgs e)
    {
        ViewModelBase.MainModelS?.SetInfoWindowClosed();
    }

    /// <summary>
    /// Reads the static model on each access, while DataContext is set once in the constructor;
    /// both are null if no main model exists.
    /// </summary>
    public ContestInfoViewModel? Model => ViewModelBase.MainModelS?.ContestInfoModel;

}
