/*
 * Holds one land parcel: the constructor reads it from a GML element, CheckConstraints reports
 * what is missing or malformed, and ToXml writes it back into a document. Plain attributes are
 * parsed straight into fields, but each link to another object is kept only as a Relation, so the
 * object fields stay null or empty after reading. The xml flag of CheckConstraints and the
 * migrateMode flag of ToXml choose between those two sets of fields. Geom exposes the single
 * surface through IGeom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.PrawaDoNieruchomosci;
using GMLLib.EGiB.PunktGraniczny;
using GMLLib.GML.Geometry;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Działka ewidencyjna. Reading from GML fills only the *_relation fields; Manager resolves
    /// them into the object fields, which ToXml writes outside migrate mode.
    /// </summary>
    public class EGB_DzialkaEwidencyjna : EGiB.OgolnyObiekt.EGB_OgolnyObiekt, IGeom
    {
        #region Private Fields

        private string idDzialki;
        /// <summary>
        /// The parcel outline; when the GML holds several surfaces under geometria, only the last
        /// one read is kept.
        /// </summary>
        private GM_Surface geometria;
        private List<string> numerKW = new List<string>();
        private List<string> numerElektronicznejKW = new List<string>();
        /// <summary>
        /// Required; its absence is reported as catalogue error 51002.
        /// </summary>
        private Area powierzchniaEwidencyjna;
        private EGB_ReprezentacjaPowDzialki? informacjaODokladnReprezentacjiPola;
        private string dodatkoweInformacje;

        private EGB_ArkuszEwidencyjny lokalizacjaDzialki1;
        private Relation lokalizacjaDzialki1_relation;
        private EGB_ObrebEwidencyjny lokalizacjaDzialki2;
        private Relation lokalizacjaDzialki2_relation;
        private EGB_JednostkaRejestrowaGruntow jrg2;
        private Relation jrg2_relation;
        private List<EGB_Klasouzytek> klasouzytekWGranicachDzialki = new List<EGB_Klasouzytek>();
        private List<Relation> klasouzytekWGranicachDzialki_relation = new List<Relation>();
        private List<EGB_Adres> adresDzialki = new List<EGB_Adres>();
        private List<Relation> adresDzialki_relation = new List<Relation>();
        private List<EGB_PunktGraniczny> punktGranicyDzialki = new List<EGB_PunktGraniczny>();
        private List<Relation> punktGranicyDzialki_relation = new List<Relation>();
        /// <summary>
        /// Boundary points given only by a nil reason; CheckConstraints(false) counts them toward
        /// the three-point minimum, and ToXml writes one element per entry.
        /// </summary>
        private List<NilReason?> punktGranicyDzialki_nilReason = new List<NilReason?>();

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Never returns null: a parcel without geometry yields an empty collection rather than a
        /// collection holding null.
        /// </summary>
        public GeometryCollection Geom => geometria != null ? new GeometryCollection { geometria } : new GeometryCollection();

        /// <summary>
        /// The parcel number, the part of idDzialki after the last dot: "141201_1.0001.123" gives
        /// "123".
        /// </summary>
        public new string Label => idDzialki?.Split('.').Last();

        public string IdDzialki { get => idDzialki; set => idDzialki = value; }
        public GM_Surface Geometria { get => geometria; set => geometria = value; }
        /// <summary>
        /// Each list setter swaps null for a new empty list, so the foreach loops in ToXml and
        /// CheckConstraints never meet a null list.
        /// </summary>
        public List<string> NumerKW { get => numerKW; set => numerKW = value ?? new List<string>(); }
        public List<string> NumerElektronicznejKW { get => numerElektronicznejKW; set => numerElektronicznejKW = value ?? new List<string>(); }
        public Area PowierzchniaEwidencyjna { get => powierzchniaEwidencyjna; set => powierzchniaEwidencyjna = value; }
        public EGB_ReprezentacjaPowDzialki? InformacjaODokladnReprezentacjiPola { get => informacjaODokladnReprezentacjiPola; set => informacjaODokladnReprezentacjiPola = value; }
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        public EGB_ArkuszEwidencyjny LokalizacjaDzialki1 { get => lokalizacjaDzialki1; set => lokalizacjaDzialki1 = value; }
        public Relation LokalizacjaDzialki1_relation { get => lokalizacjaDzialki1_relation; set => lokalizacjaDzialki1_relation = value; }
        public EGB_ObrebEwidencyjny LokalizacjaDzialki2 { get => lokalizacjaDzialki2; set => lokalizacjaDzialki2 = value; }
        public Relation LokalizacjaDzialki2_relation { get => lokalizacjaDzialki2_relation; set => lokalizacjaDzialki2_relation = value; }
        public EGB_JednostkaRejestrowaGruntow Jrg2 { get => jrg2; set => jrg2 = value; }
        public Relation Jrg2_relation { get => jrg2_relation; set => jrg2_relation = value; }
        public List<EGB_Klasouzytek> KlasouzytekWGranicachDzialki { get => klasouzytekWGranicachDzialki; set => klasouzytekWGranicachDzialki = value ?? new List<EGB_Klasouzytek>(); }
        public List<Relation> KlasouzytekWGranicachDzialki_relation { get => klasouzytekWGranicachDzialki_relation; set => klasouzytekWGranicachDzialki_relation = value ?? new List<Relation>(); }
        public List<EGB_Adres> AdresDzialki { get => adresDzialki; set => adresDzialki = value ?? new List<EGB_Adres>(); }
        public List<Relation> AdresDzialki_relation { get => adresDzialki_relation; set => adresDzialki_relation = value ?? new List<Relation>(); }
        public List<EGB_PunktGraniczny> PunktGranicyDzialki { get => punktGranicyDzialki; set => punktGranicyDzialki = value ?? new List<EGB_PunktGraniczny>(); }
        public List<Relation> PunktGranicyDzialki_relation { get => punktGranicyDzialki_relation; set => punktGranicyDzialki_relation = value ?? new List<Relation>(); }
        public List<NilReason?> PunktGranicyDzialki_nilReason { get => punktGranicyDzialki_nilReason; set => punktGranicyDzialki_nilReason = value ?? new List<NilReason?>(); }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// The base constructor reads the same element first; this loop then walks its direct child
        /// elements in document order, and a single-valued element that appears twice keeps the
        /// value read last.
        /// </summary>
        public EGB_DzialkaEwidencyjna(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil reason is shared by the plain attributes, as in the sibling classes.
            NilReason? nilReason = null;

            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // These names are skipped here so they do not fall through to the
                    // unknown-element error in default.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;
                    case "idDzialki": idDzialki = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "geometria":
                        // Every child element is parsed, and each replaces the surface read before
                        // it.
                        foreach (var geomXml in item.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(geomXml, ref nilReason, ref bledy, true, true, false);
                        break;
                    // Repeatable element: each occurrence is appended, and AddIfNotNull leaves out
                    // a null result.
                    case "numerKW": numerKW.AddIfNotNull(item.GetStringFromXml(ref nilReason, ref bledy)); break;
                    case "numerElektronicznejKW": numerElektronicznejKW.AddIfNotNull(item.GetStringFromXml(ref nilReason, ref bledy)); break;
                    case "powierzchniaEwidencyjna": powierzchniaEwidencyjna = new Area(item, ref nilReason, ref bledy); break;
                    case "informacjaODokladnReprezentacjiPola": informacjaODokladnReprezentacjiPola = item.GetEnumByValueFromXml<EGB_ReprezentacjaPowDzialki>(ref nilReason, ref bledy, 51008, this, "informacjaODokladnReprezentacjiPola"); break;
                    case "dodatkoweInformacje": dodatkoweInformacje = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    // Links are only recorded as Relation values here; the matching object fields
                    // are not set by this constructor.
                    case "lokalizacjaDzialki1": lokalizacjaDzialki1_relation = new Relation(item, ref bledy); break;
                    case "lokalizacjaDzialki2": lokalizacjaDzialki2_relation = new Relation(item, ref bledy); break;
                    case "JRG2": jrg2_relation = new Relation(item, ref bledy); break;
                    // Repeatable links collect one Relation per element, in file order.
                    case "klasouzytekWGranicachDzialki": klasouzytekWGranicachDzialki_relation.Add(new Relation(item, ref bledy)); break;
                    case "adresDzialki": adresDzialki_relation.Add(new Relation(item, ref bledy)); break;
                    case "punktGranicyDzialki": punktGranicyDzialki_relation.Add(new Relation(item, ref bledy)); break;
                    default:
                        // An unexpected child adds catalogue error 51007 with the element's
                        // qualified name, and reading carries on with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51007), this, nameof(EGB_DzialkaEwidencyjna), item.Name)); break;
                }
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Base errors first, then those of the geometry, area and references, then the missing and
        /// empty values. With xml the references are checked as read, otherwise as resolved.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // A new list, separate from the error list the constructor filled, so a call reports
            // only what the current state violates.
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (powierzchniaEwidencyjna != null) bledy.AddRange(powierzchniaEwidencyjna.CheckConstraints(xml));
            // The three single relations sit in an array so null ones can be skipped in the same
            // loop as the list entries; boundary-point relations are not in this sequence.
            foreach (var relation in new[] { lokalizacjaDzialki1_relation, lokalizacjaDzialki2_relation, jrg2_relation }.Concat(klasouzytekWGranicachDzialki_relation).Concat(adresDzialki_relation))
                if (relation != null) bledy.AddRange(relation.CheckConstraints(xml));

            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51000), this, nameof(geometria), ""));
            // Null and empty are told apart: null gives 51001, while "" gives 51006 through the
            // next test.
            if (idDzialki == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51001), this, nameof(idDzialki), ""));
            if (idDzialki != null && idDzialki == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51006), this, nameof(idDzialki), ""));
            if (powierzchniaEwidencyjna == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51002), this, nameof(powierzchniaEwidencyjna), ""));

            // xml mode checks the Relation fields filled while reading; the other branch checks
            // the linked objects, so a parcel read from GML and not yet linked fails 51003 to
            // 51005 in that branch.
            if (xml)
            {
                if (jrg2_relation == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51003), this, nameof(jrg2_relation), ""));
                // Either location is enough, so one error is raised only when both are missing,
                // and it is attached to the second location.
                if (lokalizacjaDzialki1_relation == null && lokalizacjaDzialki2_relation == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51004), this, nameof(lokalizacjaDzialki2_relation), ""));
                // At least three boundary points, counting those given only by a nil reason.
                if (punktGranicyDzialki_relation.Count < 3) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51005), this, nameof(punktGranicyDzialki_relation), punktGranicyDzialki_relation.Count.ToString()));
            }
            else
            {
                if (jrg2 == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51003), this, nameof(jrg2), ""));
                if (lokalizacjaDzialki1 == null && lokalizacjaDzialki2 == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51004), this, nameof(lokalizacjaDzialki2), ""));
                // Two linked points plus one nil-reason entry give 3 and pass; the error text
                // carries only the linked-point count, here 2.
                if (punktGranicyDzialki.Count + punktGranicyDzialki_nilReason.Count < 3) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(51005), this, nameof(punktGranicyDzialki), punktGranicyDzialki.Count.ToString()));
            }

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var result = base.ToXml(xmlDocument, migrateMode);
            // The base class builds the element under the general-object name; the first element
            // of that name is renamed to the parcel type in the egb namespace, and the parcel's
            // own elements are appended to it.
            XmlElement parent = (XmlElement)result.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            parent = parent.RenameNode("egb:EGB_DzialkaEwidencyjna", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // idDzialki and geometria are passed without a null test, unlike the optional fields
            // that follow.
            parent.AppendXmlElement("egb:idDzialki", idDzialki);
            parent.AppendXmlElement("egb:geometria", geometria);
            foreach (var item in numerKW) parent.AppendXmlElement("egb:numerKW", item);
            foreach (var item in numerElektronicznejKW) parent.AppendXmlElement("egb:numerElektronicznejKW", item);
            if (powierzchniaEwidencyjna != null) parent.AppendXmlElement("egb:powierzchniaEwidencyjna", powierzchniaEwidencyjna);
            // The nullable enum is written through Dictionaries.GetValue, which supplies the text
            // placed in the element.
            if (informacjaODokladnReprezentacjiPola.HasValue) parent.AppendXmlElement("egb:informacjaODokladnReprezentacjiPola", Dictionaries.GetValue(informacjaODokladnReprezentacjiPola));
            if (dodatkoweInformacje != null) parent.AppendXmlElement("egb:dodatkoweInformacje", dodatkoweInformacje);

            // Normal mode writes references to the linked objects, migrate mode the hrefs read
            // from the file. A boundary point known only by its nil reason is written with it.
            if (!migrateMode)
            {
                if (lokalizacjaDzialki1 != null) parent.AppendXmlElement("egb:lokalizacjaDzialki1", href: lokalizacjaDzialki1.Href);
                if (lokalizacjaDzialki2 != null) parent.AppendXmlElement("egb:lokalizacjaDzialki2", href: lokalizacjaDzialki2.Href);
                if (jrg2 != null) parent.AppendXmlElement("egb:JRG2", href: jrg2.Href);
                foreach (var item in klasouzytekWGranicachDzialki) parent.AppendXmlElement("egb:klasouzytekWGranicachDzialki", href: item.Href);
                foreach (var item in adresDzialki) parent.AppendXmlElement("egb:adresDzialki", href: item.Href);
                // Null entries in the resolved list are skipped rather than written as empty
                // references.
                foreach (var item in punktGranicyDzialki.Where(x => x != null)) parent.AppendXmlElement("egb:punktGranicyDzialki", href: item.Href);
                foreach (var item in punktGranicyDzialki_nilReason)
                {
                    XmlElement tmp = parent.AppendXmlElement("egb:punktGranicyDzialki", nilReason: item);
                    // The xsi:nil attribute is taken off the returned element, leaving the nil
                    // reason with no xsi:nil marker.
                    tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
                }
            }
            else
            {
                if (lokalizacjaDzialki1_relation != null) parent.AppendXmlElement("egb:lokalizacjaDzialki1", href: lokalizacjaDzialki1_relation.Href);
                if (lokalizacjaDzialki2_relation != null) parent.AppendXmlElement("egb:lokalizacjaDzialki2", href: lokalizacjaDzialki2_relation.Href);
                if (jrg2_relation != null) parent.AppendXmlElement("egb:JRG2", href: jrg2_relation.Href);
                foreach (var item in klasouzytekWGranicachDzialki_relation) parent.AppendXmlElement("egb:klasouzytekWGranicachDzialki", href: item.Href);
                foreach (var item in adresDzialki_relation) parent.AppendXmlElement("egb:adresDzialki", href: item.Href);
                foreach (var item in punktGranicyDzialki_relation)
                {
                    // A relation with no href is written with its nil reason instead; one with an
                    // href gets no nil reason. For Href "" and a set NilReason, the element
                    // carries only that reason.
                    XmlElement tmp = parent.AppendXmlElement("egb:punktGranicyDzialki", href: item.Href, nilReason: string.IsNullOrEmpty(item.Href) ? item.NilReason : null);
                    tmp.Attributes.Remove(tmp.Attributes["xsi:nil"]);
                }
            }

            return result;
        }

        public override string ToString()
        {
            // Returns "" for a parcel without an identifier, so callers never receive null.
            return idDzialki ?? "";
        }

        #endregion Public Methods
    }
}
