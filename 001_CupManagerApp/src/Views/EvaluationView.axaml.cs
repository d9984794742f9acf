/*
 * Binds this view to the shared main model's evaluation model; it stays unbound while no main
 * model exists.
 */
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    public partial class EvaluationView : UserControl
    {
        public EvaluationView()
        {
            InitializeComponent();
            DataContext = ViewModelBase.MainModelS?.EvaluationModel;
        }
    }
}
