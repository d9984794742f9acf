/*
 * Avalonia user control whose bindings read from the shared main model's member model.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;
using CupObjects;

namespace CupManagerApp.Views;

public partial class MemberView : UserControl
{
    public MemberView()
    {
        InitializeComponent();
        // If the static main model is null, DataContext becomes null and bindings stay empty.
        DataContext = ViewModelBase.MainModelS?.MemberModel;
    }
}
