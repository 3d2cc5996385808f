/*
 * Reads a transmission corridor record from a GML element, holding a surface geometry and a list
 * of network kinds, checks its multiplicities, and writes it back to XML. Parsing follows the same
 * pattern as other GESUT objects: the base constructor goes first, then each child element is
 * matched by local name and failures are added to bledy. CheckConstraints combines base checks,
 * geometry checks and two local ones, while the two overrides change how zrodlo and eksploatacja
 * are judged for this type. ToXml renames the base object element and appends the geometry
 * followed by one rodzajSieci element per list entry.
 */
using GMLLib.GESUT;
using GMLLib.GML.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    public class GES_KorytarzPrzesylowy : GES_ObiektGESUT, IGeom
    {
        private GM_Surface? geometria = null;
        /// <summary>
        /// Nullable entries let a value that could not be read still occupy a slot; the list starts
        /// empty, and the setter may replace it with null, which CheckErrorPustyRodzajSieci also
        /// reports.
        /// </summary>
        private List<GES_RodzSieci?> rodzajSieci = new List<GES_RodzSieci?>();

        /*------------Properties------------*/
        public GeometryCollection Geom
        {
            get
            {
                if (geometria != null)
                    return new GeometryCollection { geometria };
                return new GeometryCollection { };
            }
        }

        public string Label
        {
            get
            {
                // Names are concatenated with no separator; two readable entries give their two
                // enum names run together in list order.
                string s = "";
                // Null entries, left by unreadable values, are skipped.
                foreach (GES_RodzSieci? rs in rodzajSieci)
                {
                    if (!rs.HasValue)
                        continue;
                    GES_RodzSieci rs2 = rs.Value;
                    s += rs2.ToString();
                }
                return s;
            }
        }

        public GM_Surface? Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }

        public List<GES_RodzSieci?> RodzajSieci
        {
            get { return rodzajSieci; }
            set { rodzajSieci = value; }
        }

        /*------------Constructors------------*/
        public GES_KorytarzPrzesylowy(XmlElement xmlElement) : base(xmlElement)
        {
            // One NilReason slot is passed by reference through every read below.
            NilReason? nr = null;

            foreach (XmlElement xmlMemberElement in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (xmlMemberElement.LocalName)
                {
                    // These names are matched only so they skip the default branch and its error
                    // 301002.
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
                        List<Blad> b = new List<Blad>();
                        // Each Surface or Polygon child replaces geometria, so only the last one
                        // is kept; other geometry types add error 301000.
                        foreach (XmlElement xmlGeomElement in xmlMemberElement.ChildNodes.OfType<XmlElement>())
                        {
                            switch (xmlGeomElement.LocalName)
                            {
                                case "Surface":
                                    geometria = new Surface(xmlGeomElement, ref nr, ref bledy,true,true,true);
                                    break;
                                case "Polygon":
                                    geometria = new Polygon(xmlGeomElement, ref nr, ref bledy, true, true, true);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(301000), this, "geometria", xmlGeomElement.Name)); ;
                                    break;
                            }
                        }
                        break;
                    case "rodzajSieci":
                        // Krotnosc: 1..*, Gdy jest 0 to brak wpisu
                        if (!string.IsNullOrEmpty(xmlMemberElement.GetStringFromXml(ref nr, ref bledy)))
                            rodzajSieci.Add(xmlMemberElement.GetEnumByNameFromXml<GES_RodzSieci>(ref nr, ref bledy, 301001, this, "rodzajSieci"));
                        break;

                    default:
                        // Unknown members become error 301002 and parsing carries on with the next
                        // child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(301002), this, "GES_KorytarzPrzesylowy", xmlMemberElement.Name));
                        break;
                }
        }

        //---------Check methods---------------
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> b = new List<Blad>();
            // Base checks run first, then the geometry's checks if there is a geometry, then the
            // missing-geometry and empty-network checks.
            b.AddRange(base.CheckConstraints(xml));
            if(geometria != null)
                b.AddRange(geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(b);
            CheckErrorPustyRodzajSieci(b);
            return b;
        }

        /// <summary>
        /// Dodanie błędu: Krotnosc zrodlo: 0..0, jest 1 co nie ma sensu.
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <returns>Dodany błąd lub null</returns>
        protected override Blad? CheckErrorKrotnoscZrodlo(List<Blad>? bledy = null)
        {
            // For a corridor any value in zrodlo is an error (301005); these overrides replace the
            // base versions of both multiplicity checks for this type.
            if (zrodlo.HasValue)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(301005), this, "zrodlo", zrodlo.ToString());
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        /// <summary>
        /// Dodanie błędu: Krotnosc eksploatacja: 0..0, jest 1 co nie ma sensu.
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <returns>Dodany błąd lub null</returns>
        protected override Blad? CheckErrorKrotnoscEksploatacji(List<Blad>? bledy = null)
        {
            // Likewise any eksploatacja value is reported, as error 301006, with the value's text
            // as the detail.
            if (eksploatacja.HasValue)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(301006), this, "eksploatacja", eksploatacja.ToString());
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        /// <summary>
        /// Dodanie błędu: Krotnosc geometria: 1..1, jest 0
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <returns>Dodany błąd lub null</returns>
        protected Blad? CheckErrorPustaGeometria(IList<Blad>? bledy = null)
        {
            if (geometria == null)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(301003), this, "geometria", "");
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        /// <summary>
        /// Dodanie błędu: Pusta kolekcja. Krotnosc rodzajSieci: 1..*, jest 0
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <returns>Dodany błąd lub null</returns>
        protected Blad? CheckErrorPustyRodzajSieci(IList<Blad>? bledy = null)
        {
            // A null list and an empty list are treated alike, giving error 301004.
            if (rodzajSieci == null || rodzajSieci.Count == 0)
            {
                Blad e = new Blad(KatalogBledow.BladKatalogowy(301004), this, "rodzajSieci", "");
                if (bledy != null)
                    bledy.Add(e);
                return e;
            }
            return null;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlKP = base.ToXml(xmlDocument, migrateMode);
            XmlElement xmlGesObiektElement = (XmlElement)xmlKP.GetElementsByTagName("ges:GES_ObiektGESUT")[0];
            xmlGesObiektElement = (XmlElement)xmlGesObiektElement.RenameNode("ges:GES_KorytarzPrzesylowy", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            xmlGesObiektElement.AppendXmlElement("ges:geometria", geometria);
            // An empty or null list still produces one empty rodzajSieci element, so the output
            // always has at least one.
            if (rodzajSieci == null || rodzajSieci.Count == 0)
                xmlGesObiektElement.AppendXmlElement("ges:rodzajSieci", null);
            else
                foreach (var rs in rodzajSieci)
                {
                    // A null entry, left by an unreadable value, is written as an empty element.
                    if (!rs.HasValue)
                    {
                        xmlGesObiektElement.AppendXmlElement("ges:rodzajSieci", null);
                        continue;
                    }
                    GES_RodzSieci grs = rs.Value;
                    // Each readable entry is written by its dictionary name, keeping the list
                    // order.
                    xmlGesObiektElement.AppendXmlElement("ges:rodzajSieci", Dictionaries.GetName(grs));
                }

            // The wrapper from base.ToXml is returned, not the renamed element.
            return xmlKP;
        }
    }
}
