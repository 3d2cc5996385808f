/*
 * Holds a GML identifier as a code space and a value. An identifier is built from explicit
 * strings, from a BT_Identyfikator by prefixing "urn:pzgik:id:" to its object-version id, or by
 * reading an XML element. Reading normalises the casing of "PZGIK" and "EGIB" and records errors
 * both in Bledy and in the caller's list. CheckConstraints checks the stored state separately and
 * returns new errors, and ToXml writes the value out as a gml:identifier element.
 */
using GMLLib.ModelPodstawowy;
using System.Collections.Generic;
using System.Xml;

namespace GMLLib
{
    /// <summary>
    /// Informacja o przestrzeni nazw, w której został utworzony identyfikator oraz lokalny identyfikator
    /// </summary>
    public class Identifier : IToXml
    {
        /// <summary>
        /// 
        /// </summary>
        private string codeSpace;
        /// <summary>
        /// 
        /// </summary>
        private string value;
        /// <summary>
        /// 
        /// </summary>
        public string CodeSpace
        {
            get
            {
                return this.codeSpace;
            }

            set
            {
                this.codeSpace = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Prefix
        {
            get
            {
                if (value != null)
                {
                    // Fixed slice of the value: the first 12 characters, so a non-null value
                    // shorter than 12 makes Substring throw.
                    return value.Substring(0, 12);
                }
                else return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Body
        {
            get
            {
                if (value != null)
                {
                    // The 55 characters starting at index 13, skipping index 12; the value needs
                    // at least 68 characters.
                    return value.Substring(13, 55);
                }
                else return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string Suffix
        {
            get
            {
                if (value != null)
                {
                    // The last 19 characters; the value needs at least 19.
                    return value.Substring(value.Length - 19, 19);
                }
                else return null;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        List<Blad> bledy = new List<Blad>();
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
        /// <param name="codeSpace"></param>
        /// <param name="value"></param>
        public Identifier(string codeSpace, string value)
        {
            // Stores both strings as given, with no checks or case changes.
            this.codeSpace = codeSpace;
            this.value = value;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="bT_Identyfikator"></param>
        /// <param name="codespace"></param>
        public Identifier(BT_Identyfikator bT_Identyfikator, string codespace = "http://iip.gov.pl")
        {
            // The code space defaults to the fixed value in the parameter list.
            this.codeSpace = codespace;
            this.value = "urn:pzgik:id:" + bT_Identyfikator.IdIIPWersjiObiektu;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="bledy"></param>
        public Identifier(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // Attribute read errors go straight into this instance's Bledy, and all of Bledy is
            // appended to the caller's list at the end.
            this.codeSpace = xmlElement.GetAttributeFromXml("codeSpace", ref this.bledy);

            // InnerText of an element is never null, only possibly empty, so the Replace on value
            // below always has a string to work on; the code space is guarded with ?. instead.
            this.value = xmlElement.InnerText;
            // Replace is case-sensitive, so only the all-capital forms change: "PZGIK" becomes
            // "PZGiK", while the lower-case "pzgik" in a URN prefix is left alone.
            this.codeSpace = codeSpace?.Replace("PZGIK", "PZGiK").Replace("EGIB", "EGiB");
            this.value = value.Replace("PZGIK", "PZGiK").Replace("EGIB", "EGiB");

            // An empty element text is recorded with the element itself as the object and the
            // element name as the attribute.
            if (this.value == null || this.value == string.Empty)
                this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10014), xmlElement, xmlElement.Name, ""));

            bledy.AddRange(this.bledy);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Builds a fresh list on each call and does not add to Bledy, so repeated calls give
            // independent results.
            List<Blad> bledy = new List<Blad>();
            if (this.value == null || this.value == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10022), this, "value", ""));
            if (this.codeSpace == null || this.codeSpace == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10023), this, "codeSpace", ""));
            return bledy;

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="xmlDocument"></param>
        /// <param name="migrateMode"></param>
        /// <returns></returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The codeSpace attribute gets the fixed value rather than the stored CodeSpace. The
            // element is created but not appended, so the caller must attach it.
            XmlElement gmlId = xmlDocument.CreateElement("gml", "identifier", "http://www.opengis.net/gml/3.2");
            gmlId.InnerText = this.value;
            XmlAttribute codeSpace = xmlDocument.CreateAttribute("codeSpace");
            codeSpace.InnerText = "http://iip.gov.pl";
            gmlId.Attributes.Append(codeSpace);
            return gmlId;
        }
    }
}
