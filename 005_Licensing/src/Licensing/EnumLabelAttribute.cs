/*
 * Attaches a display label to enum members; GetLabel finds it by reflection on the field named by
 * the value, throwing if either is absent.
 */
namespace Licensing
{
    using System;
    using System.Linq;

    public class EnumLabelAttribute : Attribute
    {
        public string Label;

        public EnumLabelAttribute(string label) => Label = label;

        public static string GetLabel(object value) => (value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(EnumLabelAttribute), false).FirstOrDefault() as EnumLabelAttribute).Label;
    }
}
