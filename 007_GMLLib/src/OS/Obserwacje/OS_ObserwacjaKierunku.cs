/*
 * Models a direction observation taken from a station towards a single target point, holding the
 * measured directions and their accuracies. It is built either from values or from its XML
 * element. The XML constructor fills the target point and both angle lists and records
 * unrecognised children in the inherited bledy list. CheckConstraints merges base errors with
 * nested checks and presence and unit checks into a new list. ToXml takes the os:OS_Obserwacja
 * element produced by the base, renames it to the direction subtype and appends the target and
 * angle children.
 */
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace GMLLib.OS.Obserwacje
{
    public class OS_ObserwacjaKierunku : OS_Obserwacja
    {
        private OS_OgolnyPunktOsnowy celTMP;
        /// <summary>
        /// Both lists start empty so parsing can append to them. Null lists given through the
        /// constructor or setters are tolerated by every check and by ToXml.
        /// </summary>
        private List<Angle> kierunek = new List<Angle>();
        private List<Angle> mKier = new List<Angle>();

        public OS_OgolnyPunktOsnowy CelTMP { get => celTMP; set => celTMP = value; }
        public List<Angle> Kierunek { get => kierunek; set => kierunek = value; }
        public List<Angle> MKier { get => mKier; set => mKier = value; }

        /// <summary>
        /// The arguments are kept by reference, so the caller and this object share the same list
        /// instances.
        /// </summary>
        public OS_ObserwacjaKierunku(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko, OS_OgolnyPunktOsnowy celTMP, List<Angle> kierunek, List<Angle> mKier) : base(gmlid, wskazujeStanowisko)
        {
            this.celTMP = celTMP;
            this.kierunek = kierunek;
            this.mKier = mKier;
        }

        public OS_ObserwacjaKierunku(XmlElement xmlElement)
            : base(xmlElement)
        {
            // This nilValue is shared by ref across all Angle parses in the loop, so a value
            // written during one parse is still present for the next.
            NilReason? nilValue = null;
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // Matched here only to keep it out of the default branch, which logs an error
                    // for every other unknown name.
                    case "wskazujeStanowisko":
                        break;
                    // Repeated celTMP elements overwrite each other without an error, and only the
                    // last one is kept.
                    case "celTMP":
                        celTMP = new OS_OgolnyPunktOsnowy(item);
                        break;
                    // Every kierunek or mKier element adds one more angle, so repeated readings
                    // accumulate in document order.
                    case "kierunek":
                        kierunek.Add(new Angle(item, ref nilValue, ref bledy));
                        break;
                    case "mKier":
                        mKier.Add(new Angle(item, ref nilValue, ref bledy));
                        break;

                    // The switch compares LocalName, but the 515000 error stores item.Name, which
                    // includes any prefix.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(515000), this, "OS_ObserwacjaKierunku", item.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Base errors come first, then the target point, the angle contents, the presence checks
        /// and the unit checks. Each helper adds to bledy itself, so its return value is discarded.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorTypyZlozone(bledy, xml);
            CheckErrorMeasurements(bledy, xml);
            CheckErrorBrakCelTMP(bledy);
            CheckErrorBrakKierunek(bledy);
            CheckErrorBrakMKier(bledy);
            CheckErrorUoMKierunek(bledy);
            CheckErrorUoMMKier(bledy);

            return bledy;
        }

        /// <summary>
        /// Runs each angle's own CheckConstraints for both lists. The errors are gathered
        /// privately, then appended to bledy if it is non-null and also returned.
        /// </summary>
        private List<Blad> CheckErrorMeasurements(List<Blad> bledy, bool xml = false)
        {
            List<Blad> bledyInternal = new List<Blad>();

            if (kierunek != null && kierunek.Count() != 0)
            {
                foreach (var item in kierunek)
                {
                    bledyInternal.AddRange(item.CheckConstraints(xml));
                }
            }

            if (mKier != null && mKier.Count() != 0)
            {
                foreach (var item in mKier)
                {
                    bledyInternal.AddRange(item.CheckConstraints(xml));
                }
            }

            bledy?.AddRange(bledyInternal);
            return bledyInternal;
        }

        /// <summary>
        /// Only an existing celTMP is validated; a null one is reported by CheckErrorBrakCelTMP
        /// instead.
        /// </summary>
        private List<Blad> CheckErrorTypyZlozone(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledyInternal = new List<Blad>();

            if (celTMP != null) bledyInternal.AddRange(celTMP.CheckConstraints(xml));

            bledy?.AddRange(bledyInternal);
            return bledyInternal;
        }

        /// <summary>
        /// Missing target gives 515001, an empty kierunek list 515002 and an empty mKier list
        /// 515003. A null list counts the same as an empty one.
        /// </summary>
        private Blad CheckErrorBrakCelTMP(List<Blad> bledy)
        {
            Blad blad = null;

            if (celTMP == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(515001), this, "celTMP", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorBrakKierunek(List<Blad> bledy)
        {
            Blad blad = null;

            if (kierunek == null || kierunek.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(515002), this, "kierunek", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorBrakMKier(List<Blad> bledy)
        {
            Blad blad = null;

            if (mKier == null || mKier.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(515003), this, "mKier", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Picks out every direction whose unit differs from UOM.g. For example, two such angles
        /// produce one 515004 error whose text is their string forms joined by ";".
        /// </summary>
        private Blad CheckErrorUoMKierunek(List<Blad> bledy)
        {
            Blad blad = null;

            var uomstr = kierunek?.Where(x => x.Uom != UOM.g);

            // kierunek is checked first because uomstr is null whenever kierunek is null, and
            // Count on it would throw.
            if (kierunek != null && uomstr.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(515004), this, "kierunek", string.Join(";", uomstr));
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorUoMMKier(List<Blad> bledy)
        {
            Blad blad = null;

            // The same unit rule is applied to the accuracy list, and it reports code 515005.
            var uomstr = mKier?.Where(x => x.Uom != UOM.g);

            if (mKier != null && uomstr.Count() != 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(515005), this, "mKier", string.Join(";", uomstr));
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// The base output is a wrapper element whose first descendant os:OS_Obserwacja is the node
        /// to extend. The wrapper is what gets returned.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xmlelement = base.ToXml(xmlDocument, migrateMode);
            var xmlelementTemp = (XmlElement)xmlelement.GetElementsByTagName("os:OS_Obserwacja")[0];
            // The reassignment matters because RenameNode's result is the node that the children
            // below are appended to.
            xmlelementTemp = xmlelementTemp.RenameNode("os:OS_ObserwacjaKierunku", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            // An absent target still yields an empty os:celTMP, so the element is always present
            // in the output.
            if (celTMP != null) xmlelementTemp.AppendXmlElement("os:celTMP", celTMP); else xmlelementTemp.AppendXmlElement("os:celTMP");
            // Null entries are dropped. A null list, an empty list or an all-null list produces
            // one empty os:kierunek.
            if (kierunek != null && kierunek.Count() != 0 && kierunek.Any(x => x != null))
            {
                foreach (var item in kierunek.Where(x => x != null))
                    xmlelementTemp.AppendXmlElement("os:kierunek", item);
            }
            else
                xmlelementTemp.AppendXmlElement("os:kierunek");
            // For example, mKier holding [a, null] writes one os:mKier for a, while [null] writes
            // a single empty os:mKier.
            if (mKier != null && mKier.Count() != 0 && mKier.Any(x => x != null))
            {
                foreach (var item in mKier.Where(x => x != null))
                    xmlelementTemp.AppendXmlElement("os:mKier", item);
            }
            else
                xmlelementTemp.AppendXmlElement("os:mKier");

            return xmlelement;
        }
    }
}
