using GMLLib.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.OS.Obserwacje
{
	/// <summary>
	/// Models a gravimetric point observation at a station: lists of acceleration values, their
	/// errors and observation moments, plus links to span observations, held as objects or, after
	/// parsing GML, as relations. Parsing appends one list entry per repeated child element and
	/// reports unknown children. CheckConstraints adds base errors, relation errors, one error for
	/// each missing required list and an error when the station is third class. ToXml extends the
	/// element produced by the base observation, renaming it and appending children in a fixed
	/// order.
	/// </summary>
	public class OS_ObserwacjaGrawimetrycznaPunkt : OS_Obserwacja
    {
        private List<double?> mG = new List<double?>();
        private List<DateTime?> momentObserwacji = new List<DateTime?>();
        private List<double?> wartoscPrzyspieszenia = new List<double?>();
        /// <summary>
        /// Span objects are set by the value constructor or the setter; the XML constructor fills
        /// only the relation list below.
        /// </summary>
        private List<OS_ObserwacjaGrawimetrycznaPrzeslo> obsGrawPrzeslo = new List<OS_ObserwacjaGrawimetrycznaPrzeslo>();
        private List<Relation> obsGrawPrzeslo_relation = new List<Relation>();

        public List<double?> MG { get => mG; set => mG = value; }
        public List<DateTime?> MomentObserwacji { get => momentObserwacji; set => momentObserwacji = value; }
        public List<double?> WartoscPrzyspieszenia { get => wartoscPrzyspieszenia; set => wartoscPrzyspieszenia = value; }
        /// <summary>
        /// The setters swap null for an empty list, so callers can iterate the returned lists
        /// without a null check.
        /// </summary>
        public List<OS_ObserwacjaGrawimetrycznaPrzeslo> ObsGrawPrzeslo { get => obsGrawPrzeslo != null ? obsGrawPrzeslo : new List<OS_ObserwacjaGrawimetrycznaPrzeslo>(); set => obsGrawPrzeslo = value != null ? value : new List<OS_ObserwacjaGrawimetrycznaPrzeslo>(); }
        public List<Relation> ObsGrawPrzeslo_relation { get => obsGrawPrzeslo_relation != null ? obsGrawPrzeslo_relation : new List<Relation>(); set => obsGrawPrzeslo_relation = value != null ? value : new List<Relation>(); }

        public OS_ObserwacjaGrawimetrycznaPunkt(string gmlid, OS_OgolnyPunktOsnowy wskazujeStanowisko, List<double?> mG, List<DateTime?> momentObserwacji, List<double?> wartoscPrzyspieszenia,
            List<OS_ObserwacjaGrawimetrycznaPrzeslo> obsGrawPrzeslo)
            : base(gmlid, wskazujeStanowisko)
        {
            // Each null argument becomes an empty list, so the lists of an object built this way
            // are never null.
            this.mG = (mG == null) ? new List<double?>() : mG;
            this.momentObserwacji = (momentObserwacji == null) ? new List<DateTime?>() : momentObserwacji;
            this.wartoscPrzyspieszenia = (wartoscPrzyspieszenia == null) ? new List<double?>() : wartoscPrzyspieszenia;
            this.obsGrawPrzeslo = (obsGrawPrzeslo == null) ? new List<OS_ObserwacjaGrawimetrycznaPrzeslo>() : obsGrawPrzeslo;
        }

        public OS_ObserwacjaGrawimetrycznaPunkt(XmlElement xmlElement)
            : base(xmlElement)
        {
            // One nilReason variable is shared by reference across all child elements of the loop.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    // Listed so the element is not reported by the default branch; its value is
                    // not read in this loop.
                    case "wskazujeStanowisko":
                        break;
                    case "mG":
                        // Each repeated mG element appends one value in document order; parse
                        // problems go into the inherited bledy field.
                        mG.Add(element.GetDoubleFromXml(ref nilReason, ref bledy));
                        break;
                    case "momentObserwacji":
                        momentObserwacji.Add(element.GetDateTimeFromXml(ref nilReason, ref bledy));
                        break;
                    case "wartoscPrzyspieszenia":
                        wartoscPrzyspieszenia.Add(element.GetDoubleFromXml(ref nilReason, ref bledy));
                        break;
                    case "obsGrawPrzeslo":
                        // Only a relation is kept here; resolved span objects are not created
                        // while parsing.
                        obsGrawPrzeslo_relation.Add(new Relation(element, ref bledy));
                        break;
                    default:
                        // An unexpected child element adds a catalogue error naming the class and
                        // the element's qualified name, and parsing goes on.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(513000), this, "OS_ObserwacjaGrawimetrycznaPunkt", element.Name));
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh local list shadows the inherited field filled during parsing, so each call
            // builds its result anew in the order of the checks below.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorRelations(bledy, xml);
            CheckErrorBrakMG(bledy);
            CheckErrorBrakMomentObserwacji(bledy);
            CheckErrorBrakWartoscPrzyspieszenia(bledy);
            CheckErrorKlasaOsnowy(bledy);
            return bledy;
        }

        private List<Blad> CheckErrorRelations(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledyL = new List<Blad>();
            // Each relation adds its own constraint errors, and the collected list is returned as
            // well as appended to bledy when one is given.
            if (obsGrawPrzeslo_relation != null && obsGrawPrzeslo_relation.Count() != 0)
                foreach (Relation r in obsGrawPrzeslo_relation) bledyL.AddRange(r.CheckConstraints(xml));
            bledy?.AddRange(bledyL);
            return bledyL;
        }

        private Blad CheckErrorBrakMG(List<Blad> bledy)
        {
            Blad bladL = null;
            // A list holding only null entries counts as present here, even though ToXml would
            // then write a single empty mG element.
            if (mG == null || mG.Count == 0) { bladL = new Blad(KatalogBledow.BladKatalogowy(513001), this, "mG", ""); bledy?.Add(bladL); }
            return bladL;
        }

        private Blad CheckErrorBrakMomentObserwacji(List<Blad> bledy)
        {
            Blad bladL = null;
            if (momentObserwacji == null || momentObserwacji.Count() == 0) { bladL = new Blad(KatalogBledow.BladKatalogowy(513002), this, "momentObserwacji", ""); bledy?.Add(bladL); }
            return bladL;
        }

        private Blad CheckErrorBrakWartoscPrzyspieszenia(List<Blad> bledy)
        {
            Blad bladL = null;
            if (wartoscPrzyspieszenia == null || wartoscPrzyspieszenia.Count() == 0) { bladL = new Blad(KatalogBledow.BladKatalogowy(513003), this, "wartoscPrzyspieszenia", ""); bledy?.Add(bladL); }
            return bladL;
        }

        /// <summary>
        /// Funkcja - [KSR513004] - Sprawdzenie, czy obserwacja wskazuje punkt klasy 3
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy)
        {
            Blad bladL = null;
            // The inherited station reference is tested directly; with no station, no error is
            // raised.
            if (wskazujeStanowisko != null && wskazujeStanowisko.KlasaOsn == OS_KlasaOsnowy.Trzecia) { bladL = new Blad(KatalogBledow.BladKatalogowy(513004), this, "", ""); bledy?.Add(bladL); }
            return bladL;
        }

        /// <summary>
        /// Collects the full constraint results of each linked span object and appends them to
        /// bledy when one is given.
        /// </summary>
        private List<Blad> CheckErrorRelacje(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledyL = new List<Blad>();
            if (obsGrawPrzeslo_relation != null)
                foreach (var item in obsGrawPrzeslo)
                    bledyL.AddRange(item.CheckConstraints(xml));
            bledy?.AddRange(bledyL);
            return bledyL;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var element = base.ToXml(xmlDocument, migrateMode);
            // The base observation element is found by name and renamed to this class's element;
            // only its first match is used.
            var o = (XmlElement)element.GetElementsByTagName("os:OS_Obserwacja")[0];
            o = (XmlElement)o.RenameNode("os:OS_ObserwacjaGrawimetrycznaPunkt", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
            // Null entries are skipped: wartoscPrzyspieszenia [9.81, null] writes one element,
            // while [null] or an empty list writes one empty element.
            if (wartoscPrzyspieszenia != null && wartoscPrzyspieszenia.Count() != 0 && wartoscPrzyspieszenia.Any(x => x != null))
                foreach (double? wp in wartoscPrzyspieszenia.Where(x => x != null))
                    o.AppendXmlElement("os:wartoscPrzyspieszenia", wp);
            else
                o.AppendXmlElement("os:wartoscPrzyspieszenia");
            if (mG != null && mG.Count() != 0 && mG.Any(x => x != null))
                foreach (double? mg in mG.Where(x => x != null))
                    o.AppendXmlElement("os:mG", mg);
            else
                o.AppendXmlElement("os:mG");
            if (momentObserwacji != null && momentObserwacji.Count != 0 && momentObserwacji.Any(x => x != null))
                foreach (DateTime? mob in momentObserwacji.Where(x => x != null))
                    o.AppendXmlElement("os:momentObserwacji", mob);
            else
                o.AppendXmlElement("os:momentObserwacji");
            // There is no empty placeholder. As in the span, the references come from the linked
            // span objects, and in migrate mode from the relations read from XML.
            if (!migrateMode)
            {
                // Each reference uses the span object's Href, the URN built from its GML id.
                if (obsGrawPrzeslo != null && obsGrawPrzeslo.Count != 0 && obsGrawPrzeslo.Any(x => x != null))
                    foreach (OS_ObserwacjaGrawimetrycznaPrzeslo gp in obsGrawPrzeslo.Where(x => x != null))
                        o.AppendXmlElement("os:obsGrawPrzeslo", null, "xlink:href", gp.Href);
            }
            else if (obsGrawPrzeslo_relation != null && obsGrawPrzeslo_relation.Count != 0 && obsGrawPrzeslo_relation.Any(x => x != null))
                foreach (var relP in obsGrawPrzeslo_relation.Where(x => x != null))
                    o.AppendXmlElement("os:obsGrawPrzeslo", null, "xlink:href", relP.Href);
            return element;
        }
    }
}
