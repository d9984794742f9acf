/*
 * Builds a message box from a caption, a text and one button for each requested result. Result is
 * a task the caller can await, and it completes with the result of the first button pressed. A box
 * created with no buttons never completes its task.
 */
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using CupManagerApp.ViewModels;

namespace CupManagerApp.Views
{
    /// <summary>
    /// Message box shown in the main view's modal host; Result completes with the pressed button.
    /// </summary>
    public partial class MessageBoxView : UserControl
    {
        private readonly TaskCompletionSource<MessageResult> _result = new TaskCompletionSource<MessageResult>();

        public Task<MessageResult> Result => _result.Task;

        public MessageBoxView()
        {
            InitializeComponent();
        }

        public MessageBoxView(string caption, string text, params MessageResult[] buttons) : this()
        {
            lblCaption.Content = caption;
            txtMessage.Text = text;
            foreach (var b in buttons)
            {
                var button = new Button { Content = ButtonText(b), Margin = new Thickness(4, 2, 4, 2) };
                // TrySetResult keeps only the first click, so later clicks on any button are
                // ignored; each handler captures its own b.
                button.Click += (s, e) => _result.TrySetResult(b);
                pnlButtons.Children.Add(button);
            }
        }

        /// <summary>
        /// Labels are German; any result other than Yes, No or Cancel gets the label "OK".
        /// </summary>
        private static string ButtonText(MessageResult result)
        {
            switch (result)
            {
                case MessageResult.Yes: return "Ja";
                case MessageResult.No: return "Nein";
                case MessageResult.Cancel: return "Abbrechen";
                default: return "OK";
            }
        }
    }
}
