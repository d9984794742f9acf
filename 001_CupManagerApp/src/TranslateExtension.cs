/*
 * Markup extension that returns the localized resource string for Key when the XAML is loaded.
 */
using Avalonia.Markup.Xaml;
using Avalonia.Metadata;
using CupManagerApp.Lang;
using System;

namespace CupManagerApp
{
    public class TranslateExtension : MarkupExtension
    {
        public TranslateExtension(string key)
        {
            Key = key;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // ResourceManager.GetString returns null for a key it does not find.
            return Resources.ResourceManager.GetString(Key);
        }
    }
}
