using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Globalization;
using App.Localization;

namespace App.Geometry
{
    /// <summary>
    /// Class that can contain an unlimited number of Point (coordinates) objects.
    /// </summary>
    /// <seealso cref="System.Collections.Generic.List{App.Geometry.Point}" />
    /// <seealso cref="System.Collections.IList" />
    public class PointList : List<Point>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PointList"/> class.
        /// </summary>
        public PointList()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointList"/> class.
        /// </summary>
        /// <param name="l">The collection whose elements are copied to the new list.</param>
        /// <exception cref="System.ArgumentNullException">collection is null.</exception>
        public PointList(List<Point> l)
        {
            this.AddRange(l);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointList"/> class.
        /// </summary>
        /// <param name="l">The coordinates element.</param>
        public PointList(XmlElement l)
        {
            string sx = StringTable.GetCachedText098(); // Default separator for decimals.
            string st = StringTable.GetCachedText097(); // Default separator for tuples.
            string ss = StringTable.GetCachedText321(); // Default separator for sequences.
            // A null element leaves the list empty rather than throwing.
            if (l != null)
            {
                // Read the decimal, tuple and sequence separators from the element:
                if (l.LocalName == StringTable.GetCachedText379())
                {
                    sx = GmlXmlExtensions.GetAttributeValue(l, StringTable.GetCachedText380());
                    st = GmlXmlExtensions.GetAttributeValue(l, StringTable.GetCachedText381());
                    ss = GmlXmlExtensions.GetAttributeValue(l, StringTable.GetCachedText382());
                    // An absent or empty attribute falls back to the default, so the separators
                    // are never empty when indexed below.
                    if (String.IsNullOrEmpty(sx)) sx = StringTable.GetCachedText098();
                    if (String.IsNullOrEmpty(st)) st = StringTable.GetCachedText097();
                    if (String.IsNullOrEmpty(ss)) ss = StringTable.GetCachedText321();
                }
                // Empty text also yields an empty list.
                if (!String.IsNullOrEmpty(l.InnerText)) // This is the contents of gml:coordinates.
                {
                    // Only the first character of the sequence and tuple separators is used, and
                    // both split the text alike, so all values become one flat list read as x, y
                    // pairs.
                    string[] sa = l.InnerText.Trim().Replace(StringTable.GetCachedText383(), StringTable.GetCachedText000()).Replace(StringTable.GetCachedText384(), StringTable.GetCachedText000()).Split(new char[] { ss[0], st[0] }, StringSplitOptions.RemoveEmptyEntries);
                    // Values are taken two at a time by position, so a trailing odd value is
                    // dropped and a coordinate with a third value shifts every later pair.
                    for (int i = 0; i + 1 < sa.Length; i += 2) 
                    {
                        // The declared decimal separator is turned into the default one so the
                        // invariant culture can parse it.
                        string wx = sa[i].Replace(sx, StringTable.GetCachedText098());
                        string wy = sa[i + 1].Replace(sx, StringTable.GetCachedText098()); // Translate the decimal separator (if it is not the dot) to the dot.
                        // If either value of a pair fails to parse, the whole pair is skipped but
                        // still uses up its two entries.
                        if (Double.TryParse(wx, NumberStyles.Any, CultureInfo.InvariantCulture, out double x) && Double.TryParse(wy, NumberStyles.Any, CultureInfo.InvariantCulture, out double y))
                        {
                            this.Add(new Point(x, y));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Points are joined with the default sequence separator, not any separator read from
            // the source element.
            return String.Join(StringTable.GetCachedText321(), this);
        }
    }
}
