using System;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    /// <summary>
    /// Finds the view of a view model by name: CupManagerApp.ViewModels.XViewModel becomes
    /// CupManagerApp.Views.XView.
    /// </summary>
    public class ViewLocator : IDataTemplate
    {
        public Control Build(object data)
        {
            var name = data.GetType().FullName.Replace("ViewModel", "View");
            var type = Type.GetType(name);
            if (type != null)
            {
                var view = (Control)Activator.CreateInstance(type);
                // A view left behind must not stay bound to its shared view model: its grid would
                // set SelectedItem back to null when the next view of that model selects a row.
                view.DetachedFromVisualTree += (s, e) => view.DataContext = null;
                return view;
            }
            return new TextBlock { Text = "Ansicht nicht gefunden: " + name };
        }

        public bool Match(object data)
        {
            return data is ViewModelBase;
        }
    }
}
