/*
 * Holds one recorded field change as three strings (field name, new value and old value), which
 * are written as XML attributes. Each typed constructor turns its values into text the same fixed
 * way: integers by ToString, doubles with three decimals, booleans as lower-case true or false,
 * and dates as year-month-day hour:minute:second. A missing value becomes the NULL marker, so
 * equal typed values always give equal text, whichever overload built them.
 */
using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    [JsonSerializable(typeof(ChangeItem), GenerationMode = JsonSourceGenerationMode.Serialization)] public class ChangeItem
    {
        /// <summary>
        /// Stands for a missing value, so an absent old value stays distinct from an empty string
        /// in Value and OldValue.
        /// </summary>
        public const String NULL = "?NULL?";

        [XmlAttribute]
        public String Name { get; set; }
        [XmlAttribute]
        public String OldValue { get; set; }
        [XmlAttribute]
        public String Value { get; set; }

        /// <summary>
        /// Needed by the XML and JSON serializers, which create the item first and then set its
        /// properties.
        /// </summary>
        public ChangeItem() { }
        public ChangeItem(String name, String value, String oldValue)
        {
            Name = name;
            Value = (value == null ? NULL : value);
            OldValue = (oldValue == null ? NULL : oldValue);
        }
        /// <summary>
        /// Here the new value is always text and only the old one can become the NULL marker; e.g.
        /// ("ID", 7, null) gives Value "7" and OldValue "?NULL?".
        /// </summary>
        public ChangeItem(String name, int value, int? oldValue)
        {
            Name = name;
            Value = value.ToString();
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, uint value, uint? oldValue)
        {
            Name = name;
            Value = value.ToString();
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, long value, long? oldValue)
        {
            Name = name;
            Value = value.ToString();
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, double value, double? oldValue)
        {
            Name = name;
            // F3 always writes three decimals in the current culture, so 2.5 becomes "2.500"
            // ("2,500" under a comma-decimal culture) and 1.23456 is rounded to "1.235".
            Value = value.ToString("F3");
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("F3") : NULL;
        }
        public ChangeItem(String name, bool value, bool? oldValue)
        {
            Name = name;
            Value = (value ? "true" : "false");
            OldValue = oldValue.HasValue ? (oldValue.Value ? "true" : "false") : NULL;
        }
        /// <summary>
        /// Unlike the bool overload above, a null new value here becomes the NULL marker too.
        /// </summary>
        public ChangeItem(String name, bool? value, bool? oldValue)
        {
            Name = name;
            Value = value.HasValue ? (value.Value ? "true" : "false") : NULL;
            OldValue = oldValue.HasValue ? (oldValue.Value ? "true" : "false") : NULL;
        }
        public ChangeItem(String name, DateTime value, DateTime? oldValue)
        {
            Name = name;
            // Precision stops at seconds and no time zone is written, so milliseconds and the
            // DateTimeKind are lost; two dates that differ only below a second give the same text.
            Value = value.ToString("yyyy-MM-dd HH:mm:ss");
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("yyyy-MM-dd HH:mm:ss") : NULL;
        }
        public ChangeItem(String name, int? value, int? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString() : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, uint? value, uint? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString() : NULL;
            OldValue = oldValue.HasValue? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, long? value, long? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString() : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString() : NULL;
        }
        public ChangeItem(String name, double? value, double? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString("F3") : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("F3") : NULL;
        }
        public ChangeItem(String name, DateTime? value, DateTime? oldValue)
        {
            Name = name;
            Value = value.HasValue ? value.Value.ToString("yyyy-MM-dd HH:mm:ss") : NULL;
            OldValue = oldValue.HasValue ? oldValue.Value.ToString("yyyy-MM-dd HH:mm:ss") : NULL;
        }
    }
}
