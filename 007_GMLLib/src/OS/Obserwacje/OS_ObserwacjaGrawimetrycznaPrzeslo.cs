/*
 * Models a gravimetric span observation, built either from values and linked point observations or
 * from a GML element whose children fill value lists, two endpoint points and a list of relations
 * to point observations. CheckConstraints collects base errors, then errors from the relations and
 * endpoint points, then one error for each missing required value, and last a check on the class
 * of stations under the linked point observations. ToXml renames the element made by the base
 * class and appends children in a fixed order. It takes point references from the linked objects
 * normally, and from the parsed relations in migrate mode.
 */
using GMLLib.GML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.OS.Obserwacje
{
	public class OS_ObserwacjaGrawimetrycznaPrzeslo : FeatureMember, IOsnowy
	{
        /// <summary>
        /// The value lists may hold several entries, one per repeated child element, and they keep
        /// null entries from parsing; the checks only test for a null or empty list.
        /// </summary>
        private List<double?> diffG = new List<double?>();
        private List<double?> mDiffG = new List<double?>();
        private double? grawConst = null;
        private List<DateTime?> momentObserwacji = new List<DateTime?>();
        private OS_OgolnyPunktOsnowy tmpPocz = null;
        private OS_OgolnyPunktOsnowy tmpKoniec = null;
        /// <summary>
        /// The linked objects are filled only by the value constructor or the setter, while the XML
        /// constructor fills only the relation list below; ToXml picks one of the two by
        /// migrateMode.
        /// </summary>
        private List<OS_ObserwacjaGrawimetrycznaPunkt> obsGrawPunkt = new List<OS_ObserwacjaGrawimetrycznaPunkt>();
        private List<Relation> obsGrawPunkt_relation = new List<Relation>();

        public List<double?> DiffG { get => diffG; set => diffG = value; }
        public double? GrawConst { get => grawConst; set => grawConst = value; }
        public List<double?> MDiffG { get => mDiffG; set => mDiffG = value; }
        public List<DateTime?> MomentObserwacji { get => momentObserwacji; set => momentObserwacji = value; }
        public OS_OgolnyPunktOsnowy TmpKoniec { get => tmpKoniec; set => tmpKoniec = value; }
        public OS_OgolnyPunktOsnowy TmpPocz { get => tmpPocz; set => tmpPocz = value; }

        public override string Id => GmlId;
        /// <summary>
        /// This URN built from the GML id is what point observations write as the xlink:href of
        /// their span reference.
        /// </summary>
        public override string Href => "urn:pzgik:id:" + gmlId;

        public List<OS_ObserwacjaGrawimetrycznaPunkt> ObsGrawPunkt { get => obsGrawPunkt; set => obsGrawPunkt = value; }
        public List<Relation> ObsGrawPunkt_relation { get => obsGrawPunkt_relation; set => obsGrawPunkt_relation = value; }

        public OS_ObserwacjaGrawimetrycznaPrzeslo(string gmlId, List<double?> diffG, List<double?> mDiffG, double? grawConst, List<DateTime?> momentObserwacji,
            OS_OgolnyPunktOsnowy tmpPocz, OS_OgolnyPunktOsnowy tmpKoniec, List<OS_ObserwacjaGrawimetrycznaPunkt> obsGrawPunkt)
            : base(gmlId)
        {
            this.diffG = diffG;
            this.mDiffG = mDiffG;
            this.grawConst = grawConst;
            this.momentObserwacji = momentObserwacji;
            this.tmpPocz = tmpPocz;
            this.tmpKoniec = tmpKoniec;
            // Only this list gets a null replacement; the other lists are stored as passed and may
            // be null, which the checks and ToXml treat like empty lists.
            this.obsGrawPunkt = (obsGrawPunkt == null) ? new List<OS_ObserwacjaGrawimetrycznaPunkt>() : obsGrawPunkt;
        }

        public OS_ObserwacjaGrawimetrycznaPrzeslo(XmlElement xmlElement)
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
                    case "diffG":
                        // Each repeated diffG element appends one value, so document order is
                        // kept; parse problems go into the inherited bledy field.
                        diffG.Add(element.GetDoubleFromXml(ref nilReason, ref bledy));
                        break;
                    case "mDiffG":
                        mDiffG.Add(element.GetDoubleFromXml(ref nilReason, ref bledy));
                        break;
                    case "momentObserwacji":
                        momentObserwacji.Add(element.GetDateTimeFromXml(ref nilReason, ref bledy));
                        break;
                    case "grawConst":
                        grawConst = element.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    // The endpoints are parsed as full point objects, and a second element with
                    // the same name replaces the first.
                    case "tmpPocz":
                        tmpPocz = new OS_OgolnyPunktOsnowy(element);
                        break;
                    case "tmpKoniec":
                        tmpKoniec = new OS_OgolnyPunktOsnowy(element);
                        break;
                    case "obsGrawPunkt":
                        // Only a relation is stored here, not a resolved point observation object.
                        obsGrawPunkt_relation.Add(new Relation(element, ref bledy));
                        break;
                    default:
                        // An unexpected child element adds a catalogue error naming the class and
                        // the element's qualified name, and parsing goes on with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(512000), this, "OS_ObserwacjaGrawimetrycznaPrzeslo", element.Name));
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A fresh local list shadows the inherited field filled during parsing, so each call
            // builds its result anew in the order the checks run below.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorRelations(bledy, xml);
            CheckErrorTypyZlozone(bledy, xml);
            CheckErrorBrakDiffG(bledy);
            CheckErrorBrakGrawConst(bledy);
            CheckErrorBrakMDiffG(bledy);
            CheckErrorBrakMomentObserwacji(bledy);
            CheckErrorKlasaOsnowy(bledy);
            return bledy;
        }

        /// <summary>
        /// Endpoint errors are gathered in a local list first, so callers can use the returned list
        /// whether or not they pass bledy.
        /// </summary>
        private List<Blad> CheckErrorTypyZlozone(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> bledyL = new List<Blad>();
            if (tmpPocz != null)
                bledyL.AddRange(tmpPocz.CheckConstraints(xml));
            if (TmpKoniec != null)
                bledyL.AddRange(TmpKoniec.CheckConstraints(xml));
            bledy?.AddRange(bledyL);
            return bledyL;
        }

        private List<Blad> CheckErrorRelations(List<Blad> bledy, bool xml = false)
        {
            List<Blad> bledyL = new List<Blad>();
            if (obsGrawPunkt_relation != null)
                foreach (Relation r in obsGrawPunkt_relation) bledyL.AddRange(r.CheckConstraints(xml));
            bledy?.AddRange(bledyL);
            return bledyL;
        }

        private Blad CheckErrorBrakDiffG(List<Blad> bledy)
        {
            Blad bladL = null;
            // A list holding only null entries still counts as present here, though ToXml would
            // then write one empty diffG element.
            if (diffG == null || diffG.Count == 0) { bladL = new Blad(KatalogBledow.BladKatalogowy(512001), this, "diffG", ""); bledy?.Add(bladL); }
            return bladL;
        }

        private Blad CheckErrorBrakGrawConst(List<Blad> bledy)
        {
            Blad bladL = null;
            if (grawConst == null) { bladL = new Blad(KatalogBledow.BladKatalogowy(512002), this, "grawConst", ""); bledy?.Add(bladL); }
            return bladL;
        }

        private Blad CheckErrorBrakMDiffG(List<Blad> bledy)
        {
            Blad bladL = null;
            if (mDiffG == null || mDiffG.Count == 0) { bladL = new Blad(KatalogBledow.BladKatalogowy(512003), this, "mDiffG", ""); bledy?.Add(bladL); }
            return bladL;
        }

        private Blad CheckErrorBrakMomentObserwacji(List<Blad> bledy)
        {
            Blad bladL = null;
            if (momentObserwacji == null || momentObserwacji.Count == 0) { bladL = new Blad(KatalogBledow.BladKatalogowy(512004), this, "momentObserwacji", ""); bledy?.Add(bladL); }
            return bladL;
        }

        /// <summary>
        /// Funkcja - [KSR512005] - Sprawdzenie, czy obserwacje punktowe wskazują punkty klasy 3
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy)
        {
            Blad bladL = null;
            // The query is deferred and runs on Count() below; point observations without a
            // station never match, because the null-conditional yields null, not Trzecia.
            var trzeciaKlasa = from x in obsGrawPunkt where (x.WskazujeStanowisko?.KlasaOsn == OS_KlasaOsnowy.Trzecia) select x;
            // At most one error is raised, with empty field names, however many linked points are
            // third class; e.g. two of three points on class 3 stations still give one error.
            if (obsGrawPunkt != null && trzeciaKlasa.Count() != 0) { bladL = new Blad(KatalogBledow.BladKatalogowy(512005), this, "", ""); bledy?.Add(bladL);  ; }
            return bladL;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var element = base.ToXml(xmlDocument, migrateMode);
            // The base element contains a gml:Obiekt placeholder, which is renamed into this
            // class's element; only its first match is used.
            var o = (XmlElement)element.GetElementsByTagName("gml:Obiekt")[0];
            o = (XmlElement)o.RenameNode("os:OS_ObserwacjaGrawimetrycznaPrzeslo", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
            // When an endpoint is missing, an empty element is still written so the element
            // appears in the output.
            if (tmpPocz != null)
                o.AppendXmlElement("os:tmpPocz", tmpPocz);
            else
                o.AppendXmlElement("os:tmpPocz");
            if (tmpKoniec != null)
                o.AppendXmlElement("os:tmpKoniec", tmpKoniec);
            else
                o.AppendXmlElement("os:tmpKoniec");
            // grawConst is passed even when null, and the helper decides how a null is written.
            o.AppendXmlElement("os:grawConst", grawConst);
            // Null entries are skipped: momentObserwacji [t1, null, t2] writes two elements, while
            // [null] or an empty list writes one empty element.
            if (momentObserwacji != null && momentObserwacji.Count() != 0 && momentObserwacji.Any(x => x != null))
                foreach (DateTime? mob in momentObserwacji.Where(x => x != null))
                    o.AppendXmlElement("os:momentObserwacji", mob);
            else
                o.AppendXmlElement("os:momentObserwacji");
            if (diffG != null && diffG.Count() != 0 && diffG.Any(x => x != null))
                foreach (double? dg in diffG.Where(x => x != null))
                    o.AppendXmlElement("os:diffG", dg);
            else
                o.AppendXmlElement("os:diffG");
            if (mDiffG != null && mDiffG.Count() != 0 && mDiffG.Any(x => x != null))
                foreach (double? mdg in mDiffG.Where(x => x != null))
                    o.AppendXmlElement("os:mDiffG", mdg);
            else
                o.AppendXmlElement("os:mDiffG");
            // Outside migrate mode the references come from the linked objects' Href; in migrate
            // mode they come from the relations read from XML.
            if (!migrateMode)
            {
                if (obsGrawPunkt != null && obsGrawPunkt.Count != 0 && obsGrawPunkt.Any(x => x != null))
                    foreach (OS_ObserwacjaGrawimetrycznaPunkt op in obsGrawPunkt.Where(x => x != null))
                        o.AppendXmlElement("os:obsGrawPunkt", null, "xlink:href", op.Href);
                else
                {
                    // When there are no references, two empty obsGrawPunkt elements are written.
                    o.AppendXmlElement("os:obsGrawPunkt");
                    o.AppendXmlElement("os:obsGrawPunkt");
                }
            }
            else
            {
                if (obsGrawPunkt_relation != null && obsGrawPunkt_relation.Count != 0 && obsGrawPunkt_relation.Any(x => x != null))
                    foreach (var relP in obsGrawPunkt_relation.Where(x => x != null))
                        o.AppendXmlElement("os:obsGrawPunkt", null, "xlink:href", relP.Href);
                else
                {
                    o.AppendXmlElement("os:obsGrawPunkt");
                    o.AppendXmlElement("os:obsGrawPunkt");
                }
            }
            return element;
        }
    }
}
