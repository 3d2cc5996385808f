/*
 * Cartographic line object holding 2D geometry primitives, text labels, a line kind and references
 * to the source objects it is drawn from. The XML constructor dispatches on child local names. It
 * records errors in the list the caller passes; when given null, it uses a new list of its own.
 * CheckConstraints validates the nested items first, then requires a non-empty geometry list and a
 * line kind. ToXml builds its own `bt:KR_LiniaWys` element rather than extending a base element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML;
using GMLLib.GML.Geometry;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>Obiekt Karto dla modelu podstawowego</summary>
    public class KR_LiniaWys : FeatureMember, GML.Geometry.IGeom, IToXml, IKarto
    {

        private KR_RodzajLinii? rodzajLinii;
        #region Lists .. geometry etc

        /// <summary>Ta lista ma 1 element - geometria dwywymiarowa</summary>
        private List<GM_Primitive> geometriaKarto = new List<GM_Primitive>();
        public GML.Geometry.GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every read, so adding to the returned collection
                // does not change `geometriaKarto`.
                var collection = new GML.Geometry.GeometryCollection();
                if (geometriaKarto != null)
                    foreach (GML.Geometry.GM_Primitive x in geometriaKarto)
                        collection.Add(x);
                return collection;
            }
        }

        /// <summary>1..n Etykieta tekstowa o zadanej czcionce</summary>
        private List<KR_Etykieta> etykieta = new List<KR_Etykieta>();

        /// <summary>1..n Referencja do obiektu podstawowego, który generuje obiekt karto.</summary>
        private List<BT_ReferencjaDoObiektu> obiektyReferencyjne = new List<BT_ReferencjaDoObiektu>();

        public String Label
        {
            // The label is just the GML id.
            get { return Id; }
        }

        public override String Id
        {
            get { return gmlId; }
        }

        public override String Href
        {
            get
            {
                return "urn:pzgik:id:" + Id;
            }
        }
        #endregion
        #region Properties
        /// <summary>Ta lista ma 1 element - geometria dwywymiarowa</summary>
        public List<GML.Geometry.GM_Primitive> GeometriaKarto
        {
            get { return geometriaKarto; }
            set { geometriaKarto = value; }
        }

        /// <summary>1..n Etykieta tekstowa o zadanej czcionce</summary>
        public List<KR_Etykieta> Etykieta
        {
            get { return etykieta; }
            set { etykieta = value; }
        }

        /// <summary>b.m. Rodzaj linii w ratserze tworzonym na bazie elementu przestrzennego modelu GESUT (domyślnie ciągła)</summary>
        public KR_RodzajLinii? RodzajLinii
        {
            get { return rodzajLinii; }
            set { rodzajLinii = value; }
        }

        /// <summary>1..n Referencja do obiektu podstawowego, który generuje obiekt karto.</summary>
        public List<BT_ReferencjaDoObiektu> ObiektyReferencyjne
        {
            get { return obiektyReferencyjne; }
            set { obiektyReferencyjne = value; }
        }
        #endregion

        #region Konstruktor
        public KR_LiniaWys(List<GM_Primitive> geometriaKarto, KR_RodzajLinii? rodzajLinii, List<KR_Etykieta> etykieta = null, List<BT_ReferencjaDoObiektu> obiektyReferencyjne = null)
        {
            // A null argument leaves the field's initializer list in place, so `geometriaKarto`,
            // `etykieta` and `obiektyReferencyjne` start out empty rather than null.
            if (geometriaKarto != null) this.geometriaKarto = geometriaKarto;
            else geometriaKarto = new List<GM_Primitive>();
            if (etykieta != null) this.etykieta = etykieta;
            else etykieta = new List<KR_Etykieta>();
            if (obiektyReferencyjne != null) this.obiektyReferencyjne = obiektyReferencyjne;
            else obiektyReferencyjne = new List<BT_ReferencjaDoObiektu>();
            // `rodzajLinii` may stay null. CheckConstraints reports that as 10169, and ToXml then
            // omits the element.
            this.rodzajLinii = rodzajLinii;
        }

        /// <summary>Konstruktor z XmlElement</summary>
        public KR_LiniaWys(System.Xml.XmlElement xmlElement, List<Blad> bledy = null)
        {
            NilReason? nilReason = null;
            if (bledy == null) bledy = new List<Blad>();
            foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.LocalName)
                {
                    case "geometriaKarto":
                        // Every element child is handed to GM_Primitive.Create and appended, so
                        // the constructor does not enforce the single-geometry rule in the field
                        // comment.
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                            geometriaKarto.Add(GML.Geometry.GM_Primitive.Create(bledaNazwa, ref nilReason, ref bledy, true, true, false));
                        break;
                    case "etykieta":
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                        {
                            switch (bledaNazwa.LocalName)
                            {
                                // The match uses the local name, so a KR_Etykieta under any prefix
                                // is accepted. Other children are reported as 10166 while the loop
                                // continues.
                                case "KR_Etykieta":
                                    etykieta.Add(new KR_Etykieta(bledaNazwa, ref bledy));
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10166), this, "KR_LiniaWys", bledaNazwa.Name));
                                    break;
                            }
                        }
                        break;
                    case "rodzajLinii":
                        // A repeated `rodzajLinii` overwrites the earlier value, and 10165 is the
                        // error code handed to the enum parser.
                        rodzajLinii = xmlNode.GetEnumByValueFromXml<KR_RodzajLinii>(ref nilReason, ref bledy, 10165, this, "rodzajLinii");
                        break;
                    case "obiektyReferencyjne":
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                        {
                            switch (bledaNazwa.LocalName)
                            {
                                // As with labels, the match is by local name, and any other child
                                // is reported as 10167.
                                case "BT_ReferencjaDoObiektu":
                                    obiektyReferencyjne.Add(new BT_ReferencjaDoObiektu(bledaNazwa, ref bledy));
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10167), this, "obiektyReferencyjne", bledaNazwa.Name));
                                    break;
                            }
                        }
                        break;
                    default:
                        // Unknown top-level children are reported as 10099 with their qualified
                        // name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10099), this, "KR_LiniaWys", xmlNode.Name));
                        break;
                }
            }
        }
        #endregion

        #region CheckConstraints
        /// <summary>Sprawdza ograniczenia na elementach będących właściwościami tego obiektu, oraz na wielkrotności składowych.
        /// </summary>
        /// <returns>Lista zawierająca błędy (naruszenia ograniczeń) albo listę pustą.</returns>
        public override List<Blad> CheckConstraints(Boolean xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometriaKarto != null)
            {
                // Nested geometry, label and reference checks run first. Only `geometriaKarto` and
                // `rodzajLinii` are then required, so empty label or reference lists raise no
                // error here.
                foreach (GM_Object x in geometriaKarto)
                    bledy.AddRange(x.CheckConstraints(xml));
            }
            if (etykieta != null)
            {
                foreach (KR_Etykieta x in etykieta)
                    bledy.AddRange(x.CheckConstraints(xml));
            }
            if (obiektyReferencyjne != null)
            {
                foreach (BT_ReferencjaDoObiektu x in obiektyReferencyjne)
                    bledy.AddRange(x.CheckConstraints(xml));
            }

            // Both null and empty geometry lists give the same 10168 error.
            if (geometriaKarto == null || geometriaKarto.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10168), this, "geometriaKarto", ""));
            if (rodzajLinii == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10169), this, "rodzajLinii", ""));
            return bledy;
        }
        #endregion

        #region Wyprowadzanie Atrybutow
        /// <summary>Zapisuje zawartość składowych tego obiektu do XML.
        /// </summary>
        /// <param name="xmlDocument">Dokument do którego zapisywany</param>
        public override System.Xml.XmlElement ToXml(XmlDocument xmlDocument, Boolean migrateMode = false)
        {
            // No base ToXml is called, so this element carries only the children appended below.
            var xmlElement = xmlDocument.CreateElement("bt", "KR_LiniaWys", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            // A null geometry list writes one empty `bt:geometriaKarto`, while an empty list
            // writes nothing. Example: two primitives give two `bt:geometriaKarto` elements.
            if (geometriaKarto != null)
            {
                foreach (GM_Primitive x in geometriaKarto)
                    xmlElement.AppendXmlElement("bt:geometriaKarto", x);
            }
            else
                xmlElement.AppendXmlElement("bt:geometriaKarto");
            // Labels follow the same pattern: null writes one empty `bt:etykieta`, and an empty
            // list writes none.
            if (etykieta != null)
            {
                foreach (KR_Etykieta x in etykieta)
                    xmlElement.AppendXmlElement("bt:etykieta", x);
            }
            else
                xmlElement.AppendXmlElement("bt:etykieta");
            if (rodzajLinii != null)
                xmlElement.AppendXmlElement("bt:rodzajLinii", rodzajLinii);
            // References get no placeholder, so null and empty both write no
            // `bt:obiektyReferencyjne`.
            if (obiektyReferencyjne != null)
            {
                foreach (BT_ReferencjaDoObiektu x in obiektyReferencyjne)
                    xmlElement.AppendXmlElement("bt:obiektyReferencyjne", x);
            }
            return xmlElement;
        }
        #endregion
    }
}
