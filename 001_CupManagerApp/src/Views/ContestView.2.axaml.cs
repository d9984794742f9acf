using Avalonia.Controls;

namespace CupManagerApp.Views;

public partial class ContestView : UserControl
{
}
