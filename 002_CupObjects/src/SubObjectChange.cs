/*
 * Describes a change to one child object held in a named member of a parent: the change type, the
 * child's type and ID, and its own field-level ChangeList. ObjType keeps the type as a plain int
 * for serialization, and ObjTypeEnum is an XML-ignored view over it.
 */
using System;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace CupObjects
{
    [JsonSerializable(typeof(SubObjectChange), GenerationMode = JsonSourceGenerationMode.Serialization)] public class SubObjectChange
    {

        [XmlArrayItem("Item")]
        public ChangeList Changes { get; set; } = new ChangeList();

        public SubObjectChange() { }
        /// <summary>
        /// Reads ObjectType and ID from obj at once, so obj must not be null. Changes starts empty
        /// and is filled by the caller.
        /// </summary>
        public SubObjectChange(String memberName, CupObject obj, SubObjectChangeTypes typ)
        {
            MemberName = memberName;
            ObjTypeEnum = obj.ObjectType;
            ObjID = obj.ID;
            Type = typ;
        }
        [XmlAttribute] public SubObjectChangeTypes Type { get; set; }
        public int ObjType { get; set; }
        /// <summary>
        /// Casting does not check the value: an int with no matching enum member passes through
        /// unchanged.
        /// </summary>
        [XmlIgnore] public CupObjectTypes ObjTypeEnum { get => (CupObjectTypes)ObjType; set => ObjType = (int)value; }
        public int ObjID { get; set; }
        [XmlAttribute] public String MemberName { get; set; }
    }
}
