using System.Resources;

namespace CupManagerApp.Localization
{
    /// <summary>
    /// The texts of EN.resx (German, as the UI shows them), one property per key.
    /// </summary>
    public class EN
    {
        public static ResourceManager ResourceManager { get; } = new ResourceManager(typeof(EN));

        public static string LoginView_LoginFailed => ResourceManager.GetString(nameof(LoginView_LoginFailed));
        public static string LoginView_LoginFailed_Caption => ResourceManager.GetString(nameof(LoginView_LoginFailed_Caption));
        public static string LoginView_LoginFailed_CheckPassword => ResourceManager.GetString(nameof(LoginView_LoginFailed_CheckPassword));
        public static string LoginView_LoginFailed_Server => ResourceManager.GetString(nameof(LoginView_LoginFailed_Server));
    }
}
