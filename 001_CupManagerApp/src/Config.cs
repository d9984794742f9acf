/*
 * Holds the app's user settings (a username, a stored password and per-grid column layouts) and
 * reads and writes them as XML with XmlSerializer. LoadConfig builds a Config from a file and
 * remembers its path, and SaveConfig later writes back to that same path. A Config made with the
 * plain constructor has no path, so SaveConfig on it writes nothing. PasswordText wraps the stored
 * Password, encrypting on set and decrypting on get with a key that includes the current Username.
 * ConditionalExtension is a separate XAML markup extension that maps a bool binding to one of two
 * values.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Metadata;
using Avalonia.Styling;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PELLERIX.Common.Security;

namespace CupManagerApp
{
    /// <summary>
    /// Builds a one-way reflection binding to Path whose converter turns the bool source into True
    /// or False, each converted to Type with Convert.ChangeType; for example True="1", False="0"
    /// and Type double give 1.0 for a true source.
    /// </summary>
    public class ConditionalExtension : MarkupExtension
    {
        public string Path
        {
            get;
            set;
        }
        public Type Type
        {
            get;
            set;
        }
        public object True
        {
            set;
            get;
        }
        public object False
        {
            set;
            get;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // Values are parsed with the current culture, so decimal separators in True or False
            // must follow it.
            var cult = System.Globalization.CultureInfo.CurrentCulture;
            var binding = new ReflectionBindingExtension(Path)
            {
                Mode = BindingMode.OneWay,
                Converter = new FuncValueConverter<bool, object>(
                    (condition) => condition ? Convert.ChangeType(True, Type, cult) : Convert.ChangeType(False, Type, cult))
            };

            return binding.ProvideValue(serviceProvider);
        }
    }

    /// <summary>
    /// One column's saved layout, written as XML attributes; Visible is stored as an int rather
    /// than a bool.
    /// </summary>
    public class ColumnConfig
    {
        [XmlAttribute]
        public string Key { get; set; }
        [XmlAttribute]
        public double Width { get; set; }
        [XmlAttribute]
        public int Visible { get; set; }
    }

    /// <summary>
    /// Groups the column layouts of one grid under Key, with each list item written as a Column
    /// element.
    /// </summary>
    public class ColumnsConfig
    {
        [XmlAttribute]
        public string Key { get; set; }

        [XmlArrayItem("Column")]
        public List<ColumnConfig> Columns { get; set; } = new List<ColumnConfig>();
    }

    public class Config
    {
        private string _Username;
        private string _Password;
        private string _configFile;

        /// <summary>
        /// Starts as an empty list so a freshly constructed Config can be queried and updated right
        /// away.
        /// </summary>
        private List<ColumnsConfig> _ColumnConfigs = new List<ColumnsConfig>();

        public Config() 
        {
        }

        public string Username
        {
            set { _Username = value; }
            get { return _Username; }            
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        [XmlArrayItem("Columns")]
        public List<ColumnsConfig> ColumnConfigs
        {
            get
            {
                return _ColumnConfigs;
            }

            set
            {
                _ColumnConfigs = value;
            }
        }


        /// <summary>
        /// Returns the first entry whose Key equals key, or null when there is none.
        /// </summary>
        public ColumnsConfig GetColumnsConfig(String key)
        {
            return ColumnConfigs.Where(c => c.Key == key).FirstOrDefault();
        }

        /// <summary>
        /// Replaces the first entry with the same Key in place, keeping list order, or appends
        /// otherwise; with keys [A, B], setting B overwrites index 1 and setting C adds index 2.
        /// </summary>
        public void SetColumnsConfig(ColumnsConfig columnConfig)
        {
            int index = ColumnConfigs.FindIndex(a => a.Key == columnConfig.Key);

            if (index >= 0)
            {
                ColumnConfigs[index] = columnConfig;
            }
            else
            {
                ColumnConfigs.Add(columnConfig);
            }
        }

        /// <summary>
        /// Not serialized; only the encrypted Password goes to the file. The key includes
        /// _Username, so Username must be set before assigning this, and changing Username
        /// afterwards changes the key used to read it back.
        /// </summary>
        [XmlIgnore]
        public string PasswordText
        {
            get
            {
                try
                {
                    return PELLERIX.Common.Security.Cryptography.Decrypt(_Password, "<PASSWORD_KEY_PREFIX>" + _Username);
                }
                catch
                {
                    // Wenn das Passwort nicht richtig verschlüsselt ist, einfach im Klartext zurück geben
                }
                return _Password;
            }
            set
            {
                try
                {
                    _Password = PELLERIX.Common.Security.Cryptography.Encrypt(value, "<PASSWORD_KEY_PREFIX>" + _Username);
                }
                catch
                {
                    // If encryption throws, the plain value is stored as it is.
                    _Password = value;
                }
            }
        }

        /// <summary>
        /// Any exception, such as a missing file or malformed XML, returns a new empty Config bound
        /// to filename, so a later SaveConfig creates the file.
        /// </summary>
        static public Config LoadConfig(string filename)
        {
            FileStream fileStream = null;

            try
            {
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Config));
                Config config = (Config)xmlSerializer.Deserialize(fileStream);
                config._configFile = filename;

                // Guards against a null list after deserialization so the column lookup and update
                // methods can use it.
                if (config.ColumnConfigs == null)
                    config.ColumnConfigs = new List<ColumnsConfig>();

                return config;
            }
            catch
            {
            }
            finally
            {
                // Runs on both the success and the failure path, before either return takes
                // effect.
                if (fileStream != null)
                    fileStream.Dispose();
            }
            return new Config() { _configFile = filename };
        }

        /// <summary>
        /// FileMode.Create truncates an existing file. Any exception is caught and not reported, so
        /// callers cannot tell whether the write happened.
        /// </summary>
        public void SaveConfig()
        {
            FileStream fileStream = null;

            try
            {
                FileInfo fi = new FileInfo(_configFile);
                if (!fi.Directory.Exists)
                    fi.Directory.Create();

                fileStream = new FileStream(_configFile, FileMode.Create, FileAccess.Write);

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Config));
                xmlSerializer.Serialize(fileStream, this);
                fileStream.Flush();
                fileStream.Close();
            }
            catch
            {

            }
            finally
            {
                if (fileStream != null)
                    fileStream.Dispose();
            }
        }
    }
}
