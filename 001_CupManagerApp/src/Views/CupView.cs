using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
namespace CupManagerApp.Views
{
    public partial class CupView: UserControl
    {
        private static readonly FuncDataTemplate<object> NameItemTemplate = new FuncDataTemplate<object>((item, scope) =>
        {
            var text = new TextBlock();
            // Resolved by reflection against each item at runtime, so any type exposing Name
            // works.
            text.Bind(TextBlock.TextProperty, new ReflectionBinding("Name"));
            return text;
        });
    }
}
