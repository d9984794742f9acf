using System.Resources;

namespace CupManagerApp.Lang
{
    /// <summary>
    /// The text table that TranslateExtension and GetLL read: the texts of Localization/EN.resx.
    /// </summary>
    public static class Resources
    {
        public static ResourceManager ResourceManager => Localization.EN.ResourceManager;
    }
}
