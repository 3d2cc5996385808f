/*
 * Keeps eleven optional integer counts, one for each room number from one to ten plus one for more
 * than ten, and moves them between XML, validation and text. The counts arrive either through the
 * optional-argument constructor or by reading an XmlElement, whose child elements are matched by
 * local name. Problems found while reading are gathered as Blad entries in an instance list.
 * CheckConstraints later adds a Blad for each negative count and returns only the entries from
 * that call. ToXml and ToString turn the non-null counts back into XML children or a
 * semicolon-joined string.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Liczba lokali
    /// </summary>
    public class EGB_LiczbaLokali : IToXml
    {
        /// <summary>
        /// Each count is null when not given. A null count is left out of XML and text output and
        /// is skipped by the negativity checks, while zero is a real value that gets written.
        /// </summary>
        private int? liczbaMieszkan1izbowych;
        private int? liczbaMieszkan2izbowych;
        private int? liczbaMieszkan3izbowych;
        private int? liczbaMieszkan4izbowych;
        private int? liczbaMieszkan5izbowych;
        private int? liczbaMieszkan6izbowych;
        private int? liczbaMieszkan7izbowych;
        private int? liczbaMieszkan8izbowych;
        private int? liczbaMieszkan9izbowych;
        private int? liczbaMieszkan10izbowych;
        private int? liczbaMieszkanZPonad10izbami;

        /// <summary>
        /// The eleven properties only wrap their fields and do no checks. Negative values are
        /// therefore accepted here and are reported only when CheckConstraints is called.
        /// </summary>
        public int? LiczbaMieszkan1izbowych
        {
            get => liczbaMieszkan1izbowych;
            set => liczbaMieszkan1izbowych = value;
        }


        public int? LiczbaMieszkan2izbowych
        {
            get => liczbaMieszkan2izbowych;
            set => liczbaMieszkan2izbowych = value;
        }

        public int? LiczbaMieszkan3izbowych
        {
            get => liczbaMieszkan3izbowych;
            set => liczbaMieszkan3izbowych = value;
        }

        public int? LiczbaMieszkan4izbowych
        {
            get => liczbaMieszkan4izbowych;
            set => liczbaMieszkan4izbowych = value;
        }

        public int? LiczbaMieszkan5izbowych
        {
            get => liczbaMieszkan5izbowych;
            set => liczbaMieszkan5izbowych = value;
        }

        public int? LiczbaMieszkan6izbowych
        {
            get => liczbaMieszkan6izbowych;
            set => liczbaMieszkan6izbowych = value;
        }

        public int? LiczbaMieszkan7izbowych
        {
            get => liczbaMieszkan7izbowych;
            set => liczbaMieszkan7izbowych = value;
        }

        public int? LiczbaMieszkan8izbowych
        {
            get => liczbaMieszkan8izbowych;
            set => liczbaMieszkan8izbowych = value;
        }

        public int? LiczbaMieszkan9izbowych
        {
            get => liczbaMieszkan9izbowych;
            set => liczbaMieszkan9izbowych = value;
        }

        public int? LiczbaMieszkan10izbowych
        {
            get => liczbaMieszkan10izbowych;
            set => liczbaMieszkan10izbowych = value;
        }

        public int? LiczbaMieszkanZPonad10izbami
        {
            get => liczbaMieszkanZPonad10izbami;
            set => liczbaMieszkanZPonad10izbami = value;
        }
        /// <summary>
        /// Exposes the live list, not a copy, so entries added by the XML constructor and by each
        /// CheckConstraints call stay in it, and callers can change it.
        /// </summary>
        public List<Blad> Bledy { get => bledy; }
        /// <summary>
        /// Initialised at declaration, so the list already exists when the XML constructor body
        /// starts adding to it.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        /// <summary>
        /// Every count defaults to null, so callers name only the ones they have. For example, new
        /// EGB_LiczbaLokali(liczbaMieszkan2izbowych: 4) sets one count and leaves ten null.
        /// </summary>
        public EGB_LiczbaLokali(int? liczbaMieszkan1izbowych = null,
            int? liczbaMieszkan2izbowych = null, int? liczbaMieszkan3izbowych = null, int? liczbaMieszkan4izbowych = null,
            int? liczbaMieszkan5izbowych = null, int? liczbaMieszkan6izbowych = null, int? liczbaMieszkan7izbowych = null,
            int? liczbaMieszkan8izbowych = null, int? liczbaMieszkan9izbowych = null, int? liczbaMieszkan10izbowych = null,
            int? liczbaMieszkanZPonad10izbami = null
            )
        {
            this.liczbaMieszkan1izbowych = liczbaMieszkan1izbowych;
            this.liczbaMieszkan2izbowych = liczbaMieszkan2izbowych;
            this.liczbaMieszkan3izbowych = liczbaMieszkan3izbowych;
            this.liczbaMieszkan4izbowych = liczbaMieszkan4izbowych;
            this.liczbaMieszkan5izbowych = liczbaMieszkan5izbowych;
            this.liczbaMieszkan6izbowych = liczbaMieszkan6izbowych;
            this.liczbaMieszkan7izbowych = liczbaMieszkan7izbowych;
            this.liczbaMieszkan8izbowych = liczbaMieszkan8izbowych;
            this.liczbaMieszkan9izbowych = liczbaMieszkan9izbowych;
            this.liczbaMieszkan10izbowych = liczbaMieszkan10izbowych;
            this.liczbaMieszkanZPonad10izbami = liczbaMieszkanZPonad10izbami;
        }

        /// <summary>
        /// Reads counts from the child elements of xmlElement. The nil reason found on the element
        /// is returned through nilReason, and the errors this instance gathered are appended to the
        /// caller's bledy list at the end.
        /// </summary>
        public EGB_LiczbaLokali(XmlElement xmlElement, ref NilReason? nilReason,
            ref List<Blad> bledy)
        {
            var bledyNowe = new List<Blad>();

            nilReason = xmlElement.GetNilReasonAttributeFromXml(ref bledyNowe);
            // When the element carries a nil reason, no child is read and all eleven counts stay
            // null.
            if (nilReason == null)
            {
                // One nilLocal is shared by every child read, so each GetIntFromXml call may
                // overwrite what the previous call left in it.
                NilReason? nilLocal = null;

                // Only element children are visited, because OfType filters out text and comment
                // nodes. Elements may come in any order, and a repeated name overwrites the
                // earlier value with the later one.
                foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    // Matching uses LocalName, so the prefix and namespace of a child play no part
                    // in which case it lands in.
                    switch (element.LocalName)
                    {
                        case "liczbaMieszkan1izbowych":
                            LiczbaMieszkan1izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan2izbowych":
                            LiczbaMieszkan2izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan3izbowych":
                            LiczbaMieszkan3izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan4izbowych":
                            LiczbaMieszkan4izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan5izbowych":
                            LiczbaMieszkan5izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan6izbowych":
                            LiczbaMieszkan6izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan7izbowych":
                            LiczbaMieszkan7izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan8izbowych":
                            LiczbaMieszkan8izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan9izbowych":
                            LiczbaMieszkan9izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkan10izbowych":
                            LiczbaMieszkan10izbowych = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        case "liczbaMieszkanZPonad10izbami":
                            // Writing the field directly has the same effect as going through the
                            // property, as the other cases do, because the property has no logic.
                            liczbaMieszkanZPonad10izbami = (int?)(element.GetIntFromXml(ref nilLocal, ref this.bledy));
                            break;
                        // Any unrecognised child is recorded as catalog error 49072, with the
                        // element's qualified name in both text slots, and reading continues with
                        // the next child.
                        default:
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49072), this, element.Name,
                                element.Name));
                            break;
                    }
                }
            }

            // Here bledy is the ref parameter, which hides the field of the same name. This line
            // copies the instance's entries into the caller's list, and the instance keeps its own
            // entries as well.
            bledy.AddRange(this.bledy);
        }

        /// <summary>
        /// Checks each count for a negative value and appends one Blad per failing count to the
        /// instance list. The checks run in field order, using catalog codes 10144 to 10154, one
        /// code per field.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Records where this call starts, because the list also holds entries from parsing and
            // from earlier calls.
            int poczatek = bledy.Count;
            // The lifted comparison on int? gives false for null, so a missing count is never
            // reported. For example, with liczbaMieszkan3izbowych = -2 only the 10146 entry is
            // added, carrying the text -2.
            if (liczbaMieszkan1izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10144), this, $"liczbaMieszkan1izbowych" 
                    , $"{liczbaMieszkan1izbowych}"));
            if (liczbaMieszkan2izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10145), this, $"liczbaMieszkan2izbowych" 
                    , $"{liczbaMieszkan2izbowych}"));
            if (liczbaMieszkan3izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10146), this, $"liczbaMieszkan3izbowych" 
                    , $"{liczbaMieszkan3izbowych}"));
            if (liczbaMieszkan4izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10147), this, $"liczbaMieszkan4izbowych" 
                    , $"{liczbaMieszkan4izbowych}"));
            if (liczbaMieszkan5izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10148), this, $"liczbaMieszkan5izbowych" 
                    , $"{liczbaMieszkan5izbowych}"));
            if (liczbaMieszkan6izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10149), this, $"liczbaMieszkan6izbowych" 
                    , $"{liczbaMieszkan6izbowych}"));
            if (liczbaMieszkan7izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10150), this, $"liczbaMieszkan7izbowych" 
                    , $"{liczbaMieszkan7izbowych}"));
            if (liczbaMieszkan8izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10151), this, $"liczbaMieszkan8izbowych" 
                    , $"{liczbaMieszkan8izbowych}"));
            if (liczbaMieszkan9izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10152), this, $"liczbaMieszkan9izbowych" 
                    , $"{liczbaMieszkan9izbowych}"));
            if (liczbaMieszkan10izbowych < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10153), this, $"liczbaMieszkan10izbowych" 
                    , $"{liczbaMieszkan10izbowych}"));
            if (liczbaMieszkanZPonad10izbami < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10154), this, $"liczbaMieszkanZPonad10izbami" 
                    , $"{liczbaMieszkanZPonad10izbami}"));
            // Returns only the entries added in this call. For example, with 3 entries from
            // parsing and 2 new ones, Skip(3) yields those 2. Calling again adds the same failures
            // to the list a second time.
            return bledy.Skip(poczatek).ToList();
        }

        /// <summary>
        /// Builds a detached element on xmlDocument, which the caller must append where it belongs.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The element name carries the egb prefix, and the namespace URI is given alongside it
            // in the same call.
            XmlElement eGB_LiczbaLokali = xmlDocument.CreateElement("egb:EGB_LiczbaLokali", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // Children are appended only for non-null counts and always in field order, from one
            // room to more than ten, whatever order they were read in. Zero and negative values
            // are still written.
            if (liczbaMieszkan1izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan1izbowych", ((int?)liczbaMieszkan1izbowych));
            if (liczbaMieszkan2izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan2izbowych", ((int?)liczbaMieszkan2izbowych));
            if (liczbaMieszkan3izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan3izbowych", ((int?)liczbaMieszkan3izbowych));
            if (liczbaMieszkan4izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan4izbowych", ((int?)liczbaMieszkan4izbowych));
            if (liczbaMieszkan5izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan5izbowych", ((int?)liczbaMieszkan5izbowych));
            if (liczbaMieszkan6izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan6izbowych", ((int?)liczbaMieszkan6izbowych));
            if (liczbaMieszkan7izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan7izbowych", ((int?)liczbaMieszkan7izbowych));
            if (liczbaMieszkan8izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan8izbowych", ((int?)liczbaMieszkan8izbowych));
            if (liczbaMieszkan9izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan9izbowych", ((int?)liczbaMieszkan9izbowych));
            if (liczbaMieszkan10izbowych != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkan10izbowych", ((int?)liczbaMieszkan10izbowych));
            if (liczbaMieszkanZPonad10izbami != null) eGB_LiczbaLokali.AppendXmlElement("egb:liczbaMieszkanZPonad10izbami", ((int?)liczbaMieszkanZPonad10izbami));
            return eGB_LiczbaLokali;
        }

        /// <summary>
        /// Joins the non-null counts with "; " in field order, without saying which room count each
        /// number belongs to.
        /// </summary>
        public override string ToString()
        {
            string s = "";
            // Only the first count is added without a separator, so the result starts with "; "
            // when that count is null and a later one is set. For example, 2 for one room and 4
            // for three rooms give "2; 4", but only 4 for three rooms gives "; 4".
            if (LiczbaMieszkan1izbowych != null) s += LiczbaMieszkan1izbowych.ToString();
            if (LiczbaMieszkan2izbowych != null) s += "; " + LiczbaMieszkan2izbowych.ToString();
            if (LiczbaMieszkan3izbowych != null) s += "; " + LiczbaMieszkan3izbowych.ToString();
            if (LiczbaMieszkan4izbowych != null) s += "; " + LiczbaMieszkan4izbowych.ToString();
            if (LiczbaMieszkan5izbowych != null) s += "; " + LiczbaMieszkan5izbowych.ToString();
            if (LiczbaMieszkan6izbowych != null) s += "; " + LiczbaMieszkan6izbowych.ToString();
            if (LiczbaMieszkan7izbowych != null) s += "; " + LiczbaMieszkan7izbowych.ToString();
            if (LiczbaMieszkan8izbowych != null) s += "; " + LiczbaMieszkan8izbowych.ToString();
            if (LiczbaMieszkan9izbowych != null) s += "; " + LiczbaMieszkan9izbowych.ToString();
            if (LiczbaMieszkan10izbowych != null) s += "; " + LiczbaMieszkan10izbowych.ToString();
            if (LiczbaMieszkanZPonad10izbami != null) s += "; " + LiczbaMieszkanZPonad10izbami.ToString();
            return s;
        }
    }
}
