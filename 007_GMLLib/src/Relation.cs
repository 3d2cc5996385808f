/*
 * Holds a reference to another object as an href, or a nil reason given in its place, and derives
 * a bare identifier from the href. A Relation is built from a string, from a FeatureMember's href,
 * or by reading an XML element. Reading normalises the "PZGIK"/"EGIB" casing and records a missing
 * reference as an error. CheckConstraints re-checks a similar rule on the stored state.
 */
using GMLLib.GML;
using System.Collections.Generic;
using System.Xml;
namespace GMLLib
{
    /// <summary>
    /// 
    /// </summary>
    public class Relation
    {
        /// <summary>
        /// 
        /// </summary>
        private string href;
        /// <summary>
        /// 
        /// </summary>
        public string Id
        {
            get
            {
                if (href != null)
                {
                    string id = this.href;
                    // When the character 9 places from the end is 'T', the last 20 characters are
                    // cut and underscores become colons, so such an href must be at least 20 long
                    // or Substring throws. The "urn:pzgik:id:" prefix is then removed. For
                    // example, "urn:pzgik:id:A_B" followed by a 20-character tail with 'T' as its
                    // 12th character gives "A:B"; without the 'T', only the prefix is removed.
                    if ((this.href.Length >= 9) && (this.href[this.href.Length - 9] == 'T'))
                        id = this.href.Substring(0, id.Length - 20).Replace("_", ":");
                    return id.Replace("urn:pzgik:id:", "");
                }
                else return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Href
        {
            get
            {
                return this.href;
            }

            set
            {
                this.href = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private NilReason? nilReason;
        /// <summary>
        /// 
        /// </summary>
        public NilReason? NilReason
        {
            get
            {
                return this.nilReason;
            }

            set
            {
                this.nilReason = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private List<Blad> bledy = new List<Blad>();
        /// <summary>
        /// 
        /// </summary>
        public List<Blad> Bledy
        {
            get
            {
                return this.bledy;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="href"></param>
        public Relation(string href)
        {
            this.href = href;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="href"></param>
        /// <param name="nilReason"></param>
        public Relation(string href, NilReason? nilReason) : this(href)
        {
            this.NilReason = nilReason;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="feature"></param>
        public Relation(FeatureMember feature)
        {
            // Only the href is copied; the nil reason stays null.
            this.href = feature.Href;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="bledy"></param>
        public Relation(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            List<Blad> tmpBledy = new List<Blad>();
            // Errors from reading the href and nil reason go to a local list that is not merged;
            // only the 10013 check below reaches Bledy.
            this.href = xmlElement.GetHrefAttributeFromXml(ref nilReason, ref tmpBledy);
            this.href = href?.Replace("PZGIK", "PZGiK").Replace("EGIB", "EGiB");

            this.nilReason = xmlElement.GetNilReasonAttributeFromXml(ref tmpBledy);

            // Here only null counts as missing; CheckConstraints also treats an empty href as
            // missing and reports 10024 instead.
            if (this.href == null && this.nilReason == null)
                this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10013), xmlElement, xmlElement.Name, "null"));

            bledy.AddRange(this.bledy);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            if ((this.href == null || this.href == string.Empty) && (this.nilReason == null))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10024), this, "nilReason", ""));

            return bledy;
        }
    }
}
