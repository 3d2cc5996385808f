/*
 * Reads the display text attached to enum members and finds a member by that text. GetLabel looks
 * up the field named by the value's string form. FromLabel scans every value of T for an equal
 * label.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using static App.Localization.StringTable;
namespace App.Geometry
    {
    public class LabelAttribute : Attribute
        {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string opis;
        public string Opis { get => opis; set => opis = value; }
        public LabelAttribute(string opis)
            {
            this.Opis = opis;
            }
        public static string GetLabel(object enumVal)
            {
            // Yields null when the value is null, when its name matches no field (such as a
            // combined flags value), or when the field carries no label.
            return enumVal?.GetType()?.GetField(enumVal?.ToString())?.GetCustomAttributes(typeof(LabelAttribute), false)?.FirstOrDefault() is LabelAttribute attrib ? attrib.Opis : null;
            }
        public static T FromLabel<T>(string enumStr)
            {
            // Uses exact string equality and returns the first match. A null enumStr matches the
            // first unlabelled member.
            foreach (T enumVal in Enum.GetValues(typeof(T))) if (enumVal.GetType().GetField(enumVal.ToString()).GetCustomAttribute<LabelAttribute>()?.Opis == enumStr) return enumVal;
            throw new Exception(GetCachedText001() + enumStr);
            }
        }
    }
namespace App.Geometry
    {
    /// <summary>
    /// LabelAttribute under the names the enum declarations use.
    /// </summary>
    public class aAttribute : LabelAttribute { public aAttribute(string opis) : base(opis) { } }
    /// <summary>
    /// Both lookups also find these subclasses, because filtering by LabelAttribute includes
    /// derived types.
    /// </summary>
    public class OpisAttribute : LabelAttribute { public OpisAttribute(string opis) : base(opis) { } }
    public class EnumDescriptionAttribute : LabelAttribute { public EnumDescriptionAttribute(string opis) : base(opis) { } }
    }
