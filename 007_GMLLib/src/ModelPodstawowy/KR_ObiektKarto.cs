/*
 * Cartographic feature that carries display attributes (scale denominator, code, layer, rotation
 * angle, parameters), labels, geometries and references to the objects it presents. It can be
 * built from values or parsed from XML. Parsing runs the base FeatureMember parser first, then
 * handles each child by local name and reports unknown ones through catalogue errors.
 * CheckConstraints combines the base checks with the checks of each nested item and a few
 * empty-string rules. ToXml takes the element built by the base class, renames its gml:Obiekt node
 * to bt:KR_ObiektKarto and appends this class's fields in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// Klasa bazowa dla  obiektów kartograficznych
    /// </summary>
    public class KR_ObiektKarto : GML.FeatureMember, GML.Geometry.IGeom, IToXml, IKarto
    {
        /// <summary>
        /// Most list fields start as empty lists, and their setters replace null with an empty
        /// list. geometriaKarto is the exception: its setter stores null as given, so the code that
        /// reads it checks for null.
        /// </summary>
        private List<KR_Etykieta> etykieta = new List<KR_Etykieta>();
        private List<GML.Geometry.GM_Object> geometriaKarto = new List<GML.Geometry.GM_Object>();
        private double? katObrotu;
        private string kodKarto;
        private int? mianownikSkali;
        private List<double?> parametr = new List<double?>();
        private string uwagi;
        private string warstwa;
        private List<BT_ReferencjaDoObiektu> obiektPrzedstawiany = new List<BT_ReferencjaDoObiektu>();
        private BT_ReferencjaDoObiektu obiektPrzedstawiany1;

        public override string Id
        {
            get
            {
                return gmlId;
            }
        }

        public override string Href
        {
            get
            {
                // The reference is built by prefixing the gml id; for example, an id of K1 gives
                // urn:pzgik:id:K1.
                return "urn:pzgik:id:" + Id;
            }
        }

        /// <summary>
        /// Each read builds a new collection from the current geometries. Adding to or removing
        /// from the result does not change GeometriaKarto, but the geometry objects themselves are
        /// shared. A null list yields an empty collection rather than null.
        /// </summary>
        public GML.Geometry.GeometryCollection Geom
        {
            get
            {
                GML.Geometry.GeometryCollection geometryCollection = new GML.Geometry.GeometryCollection();
                if (geometriaKarto != null)
                    foreach (GML.Geometry.GM_Object o in geometriaKarto)
                        geometryCollection.Add(o);
                return geometryCollection;
            }
        }

        public string Label
        {
            get { return Id; }
        }
        
        #region Properties
        /// <summary>
        ///     Właściwość, która określa wartość atrybutu etykieta typu KR_Etykieta klasy KR_ObiektKarto
        /// </summary>
        public List<KR_Etykieta> Etykieta
        {
            get { return etykieta; }
            // Assigning null leaves an empty list, so callers can iterate Etykieta without a null
            // check.
            set
            {
                if (value == null) value = new List<KR_Etykieta>();
                etykieta = value;
            }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu geometriaKarto typu GM_Object klasy KR_ObiektKarto
        /// </summary>
        public List<GML.Geometry.GM_Object> GeometriaKarto
        {
            get { return geometriaKarto; }
            // Unlike the other list setters, this one does not replace null. Geom,
            // CheckConstraints and ToXml each guard against a null list.
            set { geometriaKarto = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu katObrotu typu double klasy KR_ObiektKarto
        /// </summary>
        public double? KatObrotu
        {
            get { return katObrotu; }
            set { katObrotu = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu kodKarto typu string klasy KR_ObiektKarto
        /// </summary>
        public string KodKarto
        {
            get { return kodKarto; }
            set { kodKarto = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu mianownikSkali typu int? klasy KR_ObiektKarto
        /// </summary>
        public int? MianownikSkali
        {
            get { return mianownikSkali; }
            set { mianownikSkali = value; }
        }

        /// <summary>
        ///     Właściwość, która zawiera wszystkie Parametr (typ double?)  klasy KR_ObiektKarto
        /// </summary>
        public List<double?> Parametr
        {
            get { return parametr; }
            set
            {
                if (value == null) value = new List<double?>();
                parametr = value;
            }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu uwagi typu string klasy KR_ObiektKarto
        /// </summary>
        public string Uwagi
        {
            get { return uwagi; }
            set { uwagi = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu warstwa typu string klasy KR_ObiektKarto
        /// </summary>
        public string Warstwa
        {
            get { return warstwa; }
            set { warstwa = value; }
        }

        /// <summary>
        ///     Właściwość, która zawiera wszystkie ObiektPrzedstawiany (typ BT_ReferencjaDoObiektu)  klasy KR_ObiektKarto
        /// </summary>
        public List<BT_ReferencjaDoObiektu> ObiektPrzedstawiany
        {
            get { return obiektPrzedstawiany; }
            set
            {
                if (value == null) value = new List<BT_ReferencjaDoObiektu>();
                obiektPrzedstawiany = value;
            }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu ObiektPrzedstawiany1 (typ BT_ReferencjaDoObiektu)  klasy KR_ObiektKarto
        /// </summary>
        public BT_ReferencjaDoObiektu ObiektPrzedstawiany1
        {
            get { return obiektPrzedstawiany1; }
            set
            {
                obiektPrzedstawiany1 = value;
            }
        }
        #endregion Properties

        /// <summary>
        ///     konstruktor, którego parametrami są wszystkie dostępne właściwości
        /// </summary>
        /// <param name="gmlId"></param>
        public KR_ObiektKarto(string gmlId, List<KR_Etykieta> etykieta = null, List<GML.Geometry.GM_Object> geometriaKarto = null, double? katObrotu = null, string kodKarto = null, int? mianownikSkali = null, List<double?> parametr = null, string uwagi = null, string warstwa = null, List<BT_ReferencjaDoObiektu> obiektPrzedstawiany = null, BT_ReferencjaDoObiektu obiektPrzedstawiany1 = null)
        {
            // Each null list argument is replaced with a new empty list. The lists that are passed
            // in are stored as they are, so the caller and this object share them.
            GmlId = gmlId;
            if (etykieta != null) this.etykieta = etykieta;
            else this.etykieta = new List<KR_Etykieta>();
            if (geometriaKarto != null) this.geometriaKarto = geometriaKarto;
            else this.geometriaKarto = new List<GML.Geometry.GM_Object>();
            this.katObrotu = katObrotu;
            this.kodKarto = kodKarto;
            this.mianownikSkali = mianownikSkali;
            if (parametr != null) this.parametr = parametr;
            else this.parametr = new List<double?>();
            this.uwagi = uwagi;
            this.warstwa = warstwa;
            if (obiektPrzedstawiany != null) this.obiektPrzedstawiany = obiektPrzedstawiany;
            else this.obiektPrzedstawiany = new List<BT_ReferencjaDoObiektu>();
            this.obiektPrzedstawiany1 = obiektPrzedstawiany1;
        }

        #region XML
        /// <summary>
        /// The base constructor parses the element first. After that, gml:id is read into gmlId,
        /// and each child is handled by local name. Errors go into a local list, which is created
        /// when the caller passes null, and that list is appended to the inherited bledy at the
        /// end.
        /// </summary>
        public KR_ObiektKarto(XmlElement xmlElement, List<Blad> bledy = null) : base(xmlElement)
        {
            if (bledy == null) bledy = new List<Blad>();
            NilReason? nil = null;
            gmlId = Extension.GetAttributeFromXml(xmlElement, "gml:id", ref bledy);

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (element.LocalName)
                {
                    case "etykieta":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            switch (element2.LocalName)
                            {
                                case "KR_Etykieta":
                                    etykieta.Add(new KR_Etykieta(element2, ref bledy));
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52000), this, "etykieta", element2.Name));
                                    break;
                            }
                        break;
                    case "geometriaKarto":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            geometriaKarto.Add(GML.Geometry.GM_Object.Create(element2, ref nil, ref bledy, true, true, false));
                        break;
                    case "katObrotu":
                        // For single-valued elements such as this one, a repeated element
                        // overwrites the earlier value, so the last one wins.
                        katObrotu = Extension.GetDoubleFromXml(element, ref nil, ref bledy);
                        break;
                    case "kodKarto":
                        kodKarto = Extension.GetStringFromXml(element, ref nil, ref bledy);
                        break;
                    case "mianownikSkali":
                        mianownikSkali = Extension.GetIntFromXml(element, ref nil, ref bledy);
                        break;
                    case "parametr":
                        // Parametr is multi-valued: each parametr element appends one value. A
                        // value that fails to read is still appended as whatever GetDoubleFromXml
                        // returns.
                        parametr.Add(Extension.GetDoubleFromXml(element, ref nil, ref bledy));
                        break;
                    case "uwagi":
                        uwagi = Extension.GetStringFromXml(element, ref nil, ref bledy);
                        break;
                    case "warstwa":
                        warstwa = Extension.GetStringFromXml(element, ref nil, ref bledy);
                        break;
                    case "obiektPrzedstawiany":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            switch (element2.LocalName)
                            {
                                case "BT_ReferencjaDoObiektu":
                                    obiektPrzedstawiany.Add(new BT_ReferencjaDoObiektu(element2, ref bledy));
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52001), this, "obiektPrzedstawiany", element2.Name));
                                    break;
                            }
                        break;
                    case "obiektPrzedstawiany1":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            switch (element2.LocalName)
                            {
                                case "BT_ReferencjaDoObiektu":
                                    // Only one reference is kept here. If the wrapper holds
                                    // several BT_ReferencjaDoObiektu children, the last one is
                                    // stored.
                                    obiektPrzedstawiany1 = new BT_ReferencjaDoObiektu(element2, ref bledy);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52001), this, "obiektPrzedstawiany", element2.Name));
                                    break;
                            }
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52002), this, "KR_ObiektKarto", element.Name));
                        break;
                }

            // Because the local list is appended to the instance list, passing a caller list means
            // the same Blad objects appear in both.
            this.bledy.AddRange(bledy);
        }

        /// <summary>
        /// The base checks come first, then the checks of each geometry, reference and label, then
        /// this class's own string rules. A new list is returned and Bledy is not changed.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometriaKarto != null)
            {
                foreach (GML.Geometry.GM_Object o1 in geometriaKarto)
                    if (o1 != null)
                        bledy.AddRange(o1.CheckConstraints(xml));
            }

            if (obiektPrzedstawiany != null)
            {
                foreach (BT_ReferencjaDoObiektu o1 in obiektPrzedstawiany)
                    bledy.AddRange(o1.CheckConstraints(xml));
            }

            if (etykieta != null)
            {
                foreach (KR_Etykieta o1 in etykieta)
                    bledy.AddRange(o1.CheckConstraints(xml));
            }

            // A null string means the attribute is absent, which is allowed. Only an empty but
            // present string is reported; for example, kodKarto set to "" adds entry 52003.
            if (kodKarto != null && kodKarto == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52003), this, "kodKarto", ""));
            if (uwagi != null && uwagi == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52004), this, "uwagi", ""));
            if (warstwa != null && warstwa == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(52005), this, "warstwa", ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);

            //renaming to this class name
            XmlElement element1 = (XmlElement)element.GetElementsByTagName("gml:Obiekt")[0];
            // The renamed node returned by RenameNode is the one to append to, so element1 is
            // reassigned before anything is added.
            element1 = (XmlElement)element1.RenameNode("bt:KR_ObiektKarto", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");

            // Children are appended in this fixed sequence, which differs from the property order.
            // Changing the order of these blocks changes the element order in the output document.
            if (mianownikSkali.HasValue)
                element1.AppendXmlElement("bt:mianownikSkali", mianownikSkali);
            if (kodKarto != null)
                element1.AppendXmlElement("bt:kodKarto", kodKarto);
            if (geometriaKarto != null)
            {
                foreach (GML.Geometry.GM_Object elem in geometriaKarto)
                    element1.AppendXmlElement("bt:geometriaKarto", elem);
            }
            if (uwagi != null)
                element1.AppendXmlElement("bt:uwagi", uwagi);
            if (etykieta != null)
            {
                foreach (KR_Etykieta elem in etykieta)
                    element1.AppendXmlElement("bt:etykieta", elem);
            }
            // Each entry, including null ones, is passed to AppendXmlElement, so the number of
            // parametr elements always matches the list count.
            if (parametr != null)
            {
                foreach (Double? d in parametr)
                    element1.AppendXmlElement("bt:parametr", d);
            }
            if (warstwa != null)
                element1.AppendXmlElement("bt:warstwa", warstwa);
            if (katObrotu.HasValue)
                element1.AppendXmlElement("bt:katObrotu", katObrotu);
            if (obiektPrzedstawiany != null)
            {
                foreach (BT_ReferencjaDoObiektu elem in obiektPrzedstawiany)
                    element1.AppendXmlElement("bt:obiektPrzedstawiany", elem);
            }
            if (obiektPrzedstawiany1 != null)
                element1.AppendXmlElement("bt:obiektPrzedstawiany1", obiektPrzedstawiany1);

            // The outer element from the base class is returned, with the renamed and filled node
            // nested inside it.
            return element;
        }
        #endregion XML
    }
}
