/*
 * Avalonia user control whose constructor only loads its XAML-defined layout and child controls.
 */
using Avalonia.Controls;

namespace CupManagerApp.Views;

public partial class CommonInfo : UserControl
{
    public CommonInfo()
    {
        InitializeComponent();
    }
}
