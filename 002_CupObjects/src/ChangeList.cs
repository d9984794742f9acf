/*
 * Collects the field changes of one object, and of its sub-objects, as ChangeItems, and converts
 * the whole list to and from XML or JSON. Each Add overload compares the new and old value first
 * and records nothing when they are equal or both absent, so a list holds only real differences.
 * AddSub likewise drops a sub-object change whose own list has neither items nor nested sub-object
 * entries. A list is filled with Add and AddSub, then turned into text with ToXML or ToJSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    [JsonSerializable(typeof(ChangeList), GenerationMode = JsonSourceGenerationMode.Serialization)] public class ChangeList
    {

        /// <summary>
        /// Both lists start empty, so a fresh list serializes with empty Items and SubObjects
        /// rather than null; the property setters let the serializers replace them.
        /// </summary>
        private List<ChangeItem> items = new List<ChangeItem>();

        private List<SubObjectChange> subObjectChanges = new List<SubObjectChange>();

        public ChangeList() { }

        [XmlArrayItem("Item")]
        public List<ChangeItem> Items { get => items; set => items = value; }
        
        public List<SubObjectChange> SubObjects { get => subObjectChanges; set => subObjectChanges = value; }

        public void AddSub(SubObjectChange change)
        {
            // A sub-object change is kept when its list has at least one item or at least one
            // nested sub-object change; a null change throws here.
            if (change.Changes.Items.Count == 0 && change.Changes.SubObjects.Count == 0)
            {
                return;
            }
            SubObjects.Add(change);
        }
        public void Add(String name, String value, String oldValue = null)
        {
            // Skips the entry when both values are null or both are equal strings (ordinal
            // compare); a null against any string, even the empty one, is recorded, e.g. ("City",
            // "", null) gives Value "" and OldValue "?NULL?".
            if (oldValue == null && value == null || (oldValue != null && value != null && value == oldValue))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, int value, int? oldValue = null)
        {
            // Without an old value (the default), a non-nullable value is always recorded, and its
            // OldValue becomes the NULL marker.
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, uint value, uint? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }

        public void Add(String name, long value, long? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, double value, double? oldValue = null)
        {
            // The comparison is exact on the raw doubles: 0.1 + 0.2 against 0.3 is recorded even
            // though both print as "0.300", and NaN against NaN is recorded because NaN never
            // equals itself.
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, bool value, bool? oldValue = null)
        {
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, DateTime value, DateTime? oldValue = null)
        {
            // DateTime equality compares ticks only, so the same clock reading stored with Utc and
            // with Local kind counts as unchanged.
            if (oldValue.HasValue && value == oldValue.Value)
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, bool? value, bool? oldValue = null)
        {
            // Skips the entry when both values are null or both hold equal values; null against a
            // value is recorded either way, e.g. ("X", null, true) gives Value "?NULL?" and
            // OldValue "true".
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, int? value, int? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, uint? value, uint? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }

        public void Add(String name, long? value, long? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, double? value, double? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }
        public void Add(String name, DateTime? value, DateTime? oldValue = null)
        {
            if ((oldValue == null && value == null) || (oldValue.HasValue && value.HasValue && value.Value == oldValue.Value))
            {
                return;
            }
            items.Add(new ChangeItem(name, value, oldValue));
        }

        /// <summary>
        /// Typed forms: without an old value the value is always recorded, with one only when the
        /// two differ. Values are written as the typed overloads above write them.
        /// </summary>
        public void Add<T>(String name, T value)
        {
            items.Add(new ChangeItem(name, ToText(value), null));
        }
        public void Add<T>(String name, T value, T oldValue)
        {
            // EqualityComparer<T>.Default uses the type's own Equals, so two nulls count as equal
            // and are skipped, while a null against a value is recorded.
            if (EqualityComparer<T>.Default.Equals(value, oldValue))
            {
                return;
            }
            items.Add(new ChangeItem(name, ToText(value), ToText(oldValue)));
        }
        private static String ToText<T>(T value)
        {
            // Pattern matching sees the boxed value, so a non-null bool? matches bool and a
            // non-null double? matches double. Any other type, including float and decimal, goes
            // through its own ToString in the current culture.
            switch (value)
            {
                case null: return null;
                case bool b: return b ? "true" : "false";
                case double d: return d.ToString("F3");
                case DateTime t: return t.ToString("yyyy-MM-dd HH:mm:ss");
                default: return value.ToString();
            }
        }

        public String ToXML()
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ChangeList));
                serializer.Serialize(stream, this);
                // Decodes the serialized bytes as UTF-8 to hand the XML back as a string.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
            finally
            {
                stream.Dispose();
            }
        }

        public static ChangeList FromXML(String xml)
        {
            ChangeList values = null;
            // A null xml throws here, and malformed XML makes Deserialize throw; the finally block
            // disposes the stream in every case.
            Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
            try
            {
                stream.Position = 0;
                XmlSerializer serializer = new XmlSerializer(typeof(ChangeList));
                values = (ChangeList)serializer.Deserialize(stream);
            }
            finally
            {
                stream.Dispose();
            }
            return values;
        }

        public String ToJSON()
        {
            // Serializes with the default options, so the property names stay as declared, e.g.
            // Items and SubObjects.
            return System.Text.Json.JsonSerializer.Serialize(this, typeof(ChangeList), System.Text.Json.JsonSerializerOptions.Default);
        }

        public static ChangeList FromJSON(String json)
        {
            // Returns null when the JSON text is the literal null; invalid JSON throws a
            // JsonException.
            return System.Text.Json.JsonSerializer.Deserialize<ChangeList>(json);
        }
    }
}
