/*
 * Top-level window whose code only loads its markup.
 */
using Avalonia.Controls;

namespace CupManagerApp.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
