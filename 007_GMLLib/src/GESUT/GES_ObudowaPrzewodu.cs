/*
 * Reads the casing a utility line runs through from its GML element, checks it and writes it back;
 * the base GESUT object class receives the same element. The constructor fills a curve geometry, a
 * casing kind and a list of network kinds looked up by name, a pipe count and three sizes. Each
 * size keeps its own nil reason so that a nil value can be written back. CheckConstraints requires
 * geometry, a kind and at least one network kind. ToXml renames the base element, then appends the
 * members, turning enums back into names through Dictionaries.
 */
using GMLLib.GML.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Obudowa przewodu: the casing a line runs in, with its kind, the networks it carries, the
    /// number of pipes and its size.
    /// </summary>
    public class GES_ObudowaPrzewodu : GES_ObiektGESUT, IGeom
    {
        private GM_Curve geometria;
        private GES_Obudowa? obudowa;
        /// <summary>
        /// Holds several values, one entry per rodzajSieci element read, in document order.
        /// </summary>
        private List<GES_RodzSieci> rodzajSieci = new List<GES_RodzSieci>();
        private int? liczbaRur;
        private int? srednica;
        /// <summary>
        /// Each size has its own nil reason, filled by the int read. ToXml uses it to write a nil
        /// element when no value is set.
        /// </summary>
        private NilReason? srednica_nilReason;
        private int? wymiarPionowy;
        private NilReason? wymiarPionowy_nilReason;
        private int? wymiarPoziomy;
        private NilReason? wymiarPoziomy_nilReason;

        public GeometryCollection Geom => geometria != null ? new GeometryCollection { geometria } : new GeometryCollection();
        /// <summary>
        /// Label shows the dictionary value of the casing kind, or an empty string when no kind was
        /// read.
        /// </summary>
        public new string Label => obudowa.HasValue ? Dictionaries.GetValue(obudowa) : "";

        public GM_Curve Geometria { get => geometria; set => geometria = value; }
        public GES_Obudowa? Obudowa { get => obudowa; set => obudowa = value; }
        /// <summary>
        /// The setter replaces null with an empty list, so the Count check and the foreach in ToXml
        /// never meet null.
        /// </summary>
        public List<GES_RodzSieci> RodzajSieci { get => rodzajSieci; set => rodzajSieci = value ?? new List<GES_RodzSieci>(); }
        public int? LiczbaRur { get => liczbaRur; set => liczbaRur = value; }
        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }
        public int? WymiarPionowy { get => wymiarPionowy; set => wymiarPionowy = value; }
        public NilReason? WymiarPionowy_nilReason { get => wymiarPionowy_nilReason; set => wymiarPionowy_nilReason = value; }
        public int? WymiarPoziomy { get => wymiarPoziomy; set => wymiarPoziomy = value; }
        public NilReason? WymiarPoziomy_nilReason { get => wymiarPoziomy_nilReason; set => wymiarPoziomy_nilReason = value; }

        public GES_ObudowaPrzewodu(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared slot for the geometry, casing kind, network kind and pipe count reads; the
            // three sizes use their own nil-reason fields instead.
            NilReason? nilReason = null;
            foreach (XmlElement item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // These names are skipped without an error so they never reach the default
                    // branch; the base constructor receives the same element.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "cyklZyciaObiektu":
                    case "koniecObiekt":
                    case "zrodlo":
                    case "istnienie":
                    case "eksploatacja":
                    case "idMaterialu":
                    case "dataPomiaru":
                    case "przedstawiciel":
                    case "wladajacy":
                    case "idBranzowy":
                    case "idUzgodnienia":
                    case "dokument":
                    case "informacja":
                    case "korytarzPrzesylowy":
                    case "rodzajPunkt":
                        break;
                    case "geometria":
                        // Every child of geometria goes to GM_Curve.Create, so with several
                        // children the last result is kept.
                        foreach (XmlElement geomXml in item.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Curve.Create(geomXml, ref nilReason, ref bledy, true, true, false);
                        break;
                    case "obudowa": obudowa = item.GetEnumByNameFromXml<GES_Obudowa>(ref nilReason, ref bledy, 304001, this, "obudowa"); break;
                    case "rodzajSieci":
                        // Only a name that yields a value is added. Three rodzajSieci elements
                        // with one unmatched name leave two entries.
                        GES_RodzSieci? siec = item.GetEnumByNameFromXml<GES_RodzSieci>(ref nilReason, ref bledy, 304002, this, "rodzajSieci");
                        if (siec.HasValue) rodzajSieci.Add(siec.Value);
                        break;
                    case "liczbaRur": liczbaRur = item.GetIntFromXml(ref nilReason, ref bledy); break;
                    // Passing the field by ref stores the reason in srednica_nilReason directly. A
                    // nil srednica therefore leaves srednica null with its reason kept for output.
                    case "srednica": srednica = item.GetIntFromXml(ref srednica_nilReason, ref bledy); break;
                    case "wymiarPionowy": wymiarPionowy = item.GetIntFromXml(ref wymiarPionowy_nilReason, ref bledy); break;
                    case "wymiarPoziomy": wymiarPoziomy = item.GetIntFromXml(ref wymiarPoziomy_nilReason, ref bledy); break;
                    default:
                        // An unknown child is recorded in the inherited list with its element
                        // name, and reading continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(304000), this, nameof(GES_ObudowaPrzewodu), item.Name));
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(304003), this, "geometria", ""));
            if (!obudowa.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(304004), this, "obudowa", ""));
            // An empty list counts as missing, so a casing whose network names all failed to match
            // also fails here.
            if (rodzajSieci.Count == 0) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(304005), this, "rodzajSieci", ""));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement result = base.ToXml(xmlDocument, migrateMode);
            XmlElement element = (XmlElement)result.GetElementsByTagName("ges:GES_ObiektGESUT")[0];
            element = element.RenameNode("ges:GES_ObudowaPrzewodu", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            element.AppendXmlElement("ges:geometria", geometria);
            // The casing kind is appended without a guard, as the name Dictionaries.GetName gives
            // for it.
            element.AppendXmlElement("ges:obudowa", Dictionaries.GetName(obudowa));
            // Writes one element per list entry, in list order.
            foreach (var siec in rodzajSieci) element.AppendXmlElement("ges:rodzajSieci", Dictionaries.GetName(siec));
            // The pipe count keeps no nil reason, so it is written only when it has a value.
            if (liczbaRur.HasValue) element.AppendXmlElement("ges:liczbaRur", liczbaRur);
            // Each size is written when it has a value or a nil reason; with both null the element
            // is left out.
            if (srednica.HasValue || srednica_nilReason.HasValue) element.AppendXmlElement("ges:srednica", srednica, nilReason: srednica_nilReason);
            if (wymiarPionowy.HasValue || wymiarPionowy_nilReason.HasValue) element.AppendXmlElement("ges:wymiarPionowy", wymiarPionowy, nilReason: wymiarPionowy_nilReason);
            if (wymiarPoziomy.HasValue || wymiarPoziomy_nilReason.HasValue) element.AppendXmlElement("ges:wymiarPoziomy", wymiarPoziomy, nilReason: wymiarPoziomy_nilReason);
            return result;
        }
    }
}
