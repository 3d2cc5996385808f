/*
 * Attaches a name, value, alias and description to enum members through EnumAttribute and reads
 * them back by reflection. Each of the four Get methods finds an enum value's member field from
 * its ToString text and returns one string from that member's attribute. When the member has no
 * attribute, they fall back to the ToString text. The two lookup methods scan a type's public
 * fields and return the attribute name from the first attribute whose value or name matches. No
 * state is shared, and every call reflects afresh.
 */
using System;
using System.Reflection;

namespace GMLLib
{
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Enum)]
    public class EnumAttribute : System.Attribute
    {
        public string name;

        public string value;

        public string alias;

        public string description;

        /// <summary>
        /// Alias and description default to empty strings, so when they are omitted the getters
        /// return those defaults rather than falling back to the member name.
        /// </summary>
        public EnumAttribute(string name, string value, string alias = "", string description = "")
        {
            this.name = name;

            this.value = value;

            this.alias = alias;

            this.description = description;
        }

    }

    public static class Dictionaries
    {
        public static string GetName(Enum enumerator)
        {
            if (enumerator != null)
            {
                // ToString gives the member name only for a single defined member. An undefined
                // number such as (SomeEnum)99 gives "99", and combined flags give a comma list;
                // neither names a field, so GetField returns null and the method returns null.
                FieldInfo fieldInfo = enumerator.GetType().GetField(enumerator.ToString());

                if (fieldInfo != null)
                {
                    EnumAttribute[] attrs =
                        (EnumAttribute[])fieldInfo.GetCustomAttributes(
                            typeof(EnumAttribute), false);

                    // Only the first attribute is read, and a member without one falls back to its
                    // ToString name.
                    return attrs.Length > 0 ? attrs[0].name : enumerator.ToString();
                }
            }

            return null;
        }

        public static string GetValue(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fieldInfo = enumerator.GetType().GetField(enumerator.ToString());

                if (fieldInfo != null)
                {
                    EnumAttribute[] attrs =
                        (EnumAttribute[])fieldInfo.GetCustomAttributes(
                            typeof(EnumAttribute), false);

                    return attrs.Length > 0 ? attrs[0].value : enumerator.ToString();
                }
            }

            return null;
        }

        public static string GetAlias(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fieldInfo = enumerator.GetType().GetField(enumerator.ToString());

                if (fieldInfo != null)
                {
                    EnumAttribute[] attrs =
                    (EnumAttribute[])fieldInfo.GetCustomAttributes(
                    typeof(EnumAttribute), false);

                    return attrs.Length > 0 ? attrs[0].alias : enumerator.ToString();
                }

            }

            return null;
        }

        public static string GetDescription(Enum enumerator)
        {
            if (enumerator != null)
            {
                FieldInfo fieldInfo = enumerator.GetType().GetField(enumerator.ToString());

                if (fieldInfo != null)
                {
                    EnumAttribute[] attrs =
                    (EnumAttribute[])fieldInfo.GetCustomAttributes(
                    typeof(EnumAttribute), false);

                    return attrs.Length > 0 ? attrs[0].description : enumerator.ToString();
                }

            }

            return null;
        }

        public static string GetNameByAttributeValue(Type type, string value)
        {
            // Fields are visited in the order GetFields returns them, so if two members share a
            // value, the first one found wins. The == comparison is case-sensitive ordinal
            // equality.
            FieldInfo[] fields = type.GetFields();

            foreach (FieldInfo field in fields)
            {
                var attributes = (EnumAttribute[])field.GetCustomAttributes(typeof(EnumAttribute), false);

                foreach (var attribute in attributes)
                {
                    if (attribute.value == value)
                        return attribute.name;

                }

            }

            return null;

        }

        public static string GetNameByAttributeName(Type type, string value)
        {
            FieldInfo[] fields = type.GetFields();

            foreach (FieldInfo field in fields)
            {
                var attributes = (EnumAttribute[])field.GetCustomAttributes(typeof(EnumAttribute), false);

                foreach (var attribute in attributes)
                {
                    // The returned name always equals the argument, so the result is either the
                    // input string or null when no attribute carries that name.
                    if (attribute.name == value)
                        return attribute.name;

                }

            }

            return null;
        }


    }

}
