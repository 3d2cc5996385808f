/*
 * Holds a language code for a geographical name, either as a value of NG_KodJezykaEnumeration or
 * as free text in kodJezykaOther. The XML constructor maps the text form of the enumeration
 * through Dictionaries, collects its errors in a private list and hands them to the caller at the
 * end. CheckConstraints checks only the format of the free-text form, and ToXml writes whichever
 * parts are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

namespace GMLLib.PRNG
{
    /// <summary>
    /// Nazwy zapisywane są w sposób typowy dla danego języka. Typowy oznacza tutaj sposób oznaczania, który stosują Komisje Geograficzne danego kraju. W takim sposobie oznaczania uwzględniane są obowiązujące zasady ortografii danego kraju (w tym stosowane znaki diakrytyczne, apostrofy, myślniki itd).
    ///*.Tam gdzie przewidziane jest kilka alfabetów obowiązuje wszędzie ten sam wariant. Np. dla języka małoruskiego możliwe są warianty oznaczenia: użycie liter jej i t.
    /// </summary>
    
    public class NG_KodJezyka : IToXml
    {
        private NG_KodJezykaEnumeration? kodJezykaEnumeration;
        public NG_KodJezykaEnumeration? KodJezykaEnumeration { get { return kodJezykaEnumeration; } set { kodJezykaEnumeration = value; } }
        private string kodJezykaOther;
        public string KodJezykaOther { get { return kodJezykaOther; } set { kodJezykaOther = value; } }
        /// <summary>
        /// Per-instance error list filled during XML parsing and copied into the caller's list at
        /// the end of that constructor.
        /// </summary>
        List<Blad> bledy = new List<Blad>();
        public NG_KodJezyka(NG_KodJezykaEnumeration? kodJezykaEnumeration = null, string kodJezykaOther = null)
        {
            this.kodJezykaEnumeration = kodJezykaEnumeration;
            this.kodJezykaOther = kodJezykaOther;           
        }
        public NG_KodJezyka(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;
            // Walks two levels down: the outer loop goes over the element's children, and the
            // switch looks at each child's own children by local name.
            foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
                foreach (XmlElement node in e.ChildNodes.OfType<XmlElement>())
                {
                    switch (node.LocalName)
                    {
                        case "kodJezykaEnumeration":
                            string kodJezykaEnum = e.GetStringFromXml(ref nilReason, ref this.bledy);
                            // An empty or missing value clears the enumeration. A non-empty value
                            // must match an attribute value known to Dictionaries, which supplies
                            // the enum member name for Enum.Parse; otherwise error 10138 records
                            // the raw text.
                            if (!string.IsNullOrEmpty(kodJezykaEnum))
                            {
                                if (Dictionaries.GetNameByAttributeValue(typeof(NG_KodJezykaEnumeration), kodJezykaEnum) != null)
                                    kodJezykaEnumeration = (NG_KodJezykaEnumeration)Enum.Parse(typeof(NG_KodJezykaEnumeration)
                                        , Dictionaries.GetNameByAttributeValue(typeof(NG_KodJezykaEnumeration), kodJezykaEnum));
                                else
                                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10138), this, "kodJezykaEnumeration", kodJezykaEnum));
                            }
                            else
                                kodJezykaEnumeration = null;
                            break;
                        case "kodJezykaOther":
                            // Errors from this read go straight into the caller's list, while the
                            // other errors in this loop go to this.bledy and are added later.
                            kodJezykaOther = e.GetStringFromXml(ref nilReason, ref bledy);
                            break;
                        // Any other element name adds error 10139.
                        default:
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10139), this, "NG_KodJezyka", node.Name));
                            break;
                    }
                }
            // Merges the collected errors into the caller's list once, after every element has
            // been read.
            bledy.AddRange(this.bledy);
        }
        /// <summary>
        /// kodJezykaOther, when set, must contain "other: " followed by at least two word
        /// characters. IsMatch is not anchored, so "other: de" passes, "other:de" fails, and text
        /// before the match is allowed. The enumeration is not checked, and both values may be set
        /// at once.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            if (kodJezykaOther != null && !Regex.IsMatch(kodJezykaOther, @"other: \w{2,}")) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10140), this, "kodJezykaOther", kodJezykaOther));
            return bledy;
        }

        /// <summary>
        /// Emits rng:NG_KodJezyka in the geographical-names namespace with a child for each
        /// non-null part, enumeration first.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement NG_KodJezyka = xmlDocument.CreateElement("rng", "NG_KodJezyka", "urn:talbedex:specyfikacje:gmlas:panstwowyRejestrNazwGeograficznych:1.0");
            if (kodJezykaEnumeration != null) NG_KodJezyka.AppendXmlElement("rng:kodJezykaEnumeration", kodJezykaEnumeration);
            if (kodJezykaOther != null) NG_KodJezyka.AppendXmlElement("rng:kodJezykaOther", kodJezykaOther);
            return NG_KodJezyka;
        }
        
    }
}
