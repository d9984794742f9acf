/*
 * Stores itself in a static slot on MainViewModel and, on each resize, sets two layout flags on
 * the shared main model. Portrait means taller than wide, and tablet means the shorter side is at
 * least 600. Before the main model exists, a resize changes nothing.
 */
using System;
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class MainView : UserControl
    {
        public MainView()
        {
            InitializeComponent();
            MainViewModel.MainView = this;
            SizeChanged += MainView_SizeChanged;
        }

        private void MainView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ViewModelBase.MainModelS == null)
            {
                return;
            }
            // A tablet or bigger when even the short side has room for a form.
            ViewModelBase.MainModelS.IsPortrait = e.NewSize.Height > e.NewSize.Width;
            // Example: 800 by 500 is landscape and not a tablet, since the shorter side, 500, is
            // under 600; a square size counts as landscape.
            ViewModelBase.MainModelS.IsTablet = Math.Min(e.NewSize.Width, e.NewSize.Height) >= 600;
        }
    }
}
