using System;

namespace GMLLib
{
    /// <summary>
    /// Short forms of the Dictionaries lookups for enum members, used when writing codes to XML.
    /// </summary>
    public static class Globals
    {
        public static string GetName(this Enum enumerator)
        {
            return Dictionaries.GetName(enumerator);
        }

        public static string GetValue(this Enum enumerator)
        {
            return Dictionaries.GetValue(enumerator);
        }
    }
}
