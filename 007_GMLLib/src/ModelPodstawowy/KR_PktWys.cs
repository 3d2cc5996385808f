/*
 * Height-point cartographic feature: one position, one label, a point kind and any number of
 * references to presented objects. It can be built from values or parsed from XML. Errors go into
 * the caller's list, or into a fresh list when none is given. CheckConstraints requires the
 * position, label and kind. ToXml builds its own bt:KR_PktWys element directly, without using the
 * base output, and writes the three required fields whether or not they are set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    ///     Obiekt kartograficzny, którego geometria jest bytem geometrycznym GM_Point
    /// </summary>
    public class KR_PktWys : GML.FeatureMember, GML.Geometry.IGeom, IToXml, IKarto
    {
        private GML.Geometry.DirectPosition polozenie;
        private KR_Etykieta etykieta;
        private KR_RodzajPktu? rodzajPkt;

        /// <summary>
        /// The position is wrapped in a Point through Pos on each read, giving a collection with
        /// one geometry. Without a position the collection is empty.
        /// </summary>
        public GML.Geometry.GeometryCollection Geom
        {
            get
            {
                var result = new GML.Geometry.GeometryCollection();
                if (polozenie != null)
                    result.Add(new GML.Geometry.Point(new Pos(polozenie)));
                return result;
            }
        }
        
        public string Label
        {
            get { return Id; }
        }
        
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
                return "urn:pzgik:id:" + Id;
            }
        }

        #region Properties
        /// <summary>
        ///     Właściwość, która określa wartość atrybutu polozenie typu DirectPosition klasy KR_PktWys
        /// </summary>
        public GML.Geometry.DirectPosition Polozenie
        {
            get { return polozenie; }
            set { polozenie = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu etykieta typu KR_Etykieta klasy KR_PktWys
        /// </summary>
        public KR_Etykieta Etykieta
        {
            get { return etykieta; }
            set { etykieta = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu rodzajPkt typu KR_RodzajPktu? klasy KR_PktWys
        /// </summary>
        public KR_RodzajPktu? RodzajPkt
        {
            get { return rodzajPkt; }
            set { rodzajPkt = value; }
        }

        /// <summary>
        ///     Właściwość, która zawiera wszystkie ObiektPrzedstawiany2 (typ BT_ReferencjaDoObiektu)  klasy KR_PktWys
        /// </summary>
        public List<BT_ReferencjaDoObiektu> ObiektPrzedstawiany2
        {
            get { return obiektPrzedstawiany2; }
            set { obiektPrzedstawiany2 = value; }
        }
        /// <summary>
        /// Starts as an empty list. The property setter stores whatever it is given, including
        /// null, and CheckConstraints and ToXml guard against null.
        /// </summary>
        private List<BT_ReferencjaDoObiektu> obiektPrzedstawiany2 = new List<BT_ReferencjaDoObiektu>();
        #endregion Properties

        /// <summary>
        ///     Konstruktor, w którym parametrami są wszystkie dostępne właściwości
        /// </summary>
        public KR_PktWys(GML.Geometry.DirectPosition polozenie, KR_Etykieta etykieta, KR_RodzajPktu? rodzajPkt, List<BT_ReferencjaDoObiektu> obiektPrzedstawiany2 = null)
        {
            this.polozenie = polozenie;
            this.etykieta = etykieta;
            this.rodzajPkt = rodzajPkt;
            if (obiektPrzedstawiany2 != null) this.obiektPrzedstawiany2 = obiektPrzedstawiany2;
            else obiektPrzedstawiany2 = new List<BT_ReferencjaDoObiektu>();
        }

        #region XML
        /// <summary>
        /// Each child is handled by local name, and unknown names add catalogue errors. A repeated
        /// label or position overwrites the earlier one, while references accumulate. gml:id is not
        /// read here.
        /// </summary>
        public KR_PktWys(XmlElement xmlElement, List<Blad> bledy = null)
        {
            if (bledy == null) bledy = new List<Blad>();
            NilReason? nil = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "rodzajPkt":
                        // The point kind is parsed into the KR_RodzajPktu enum. The catalogue code
                        // 10170, this object and the field name are passed along so that a failed
                        // conversion can be reported.
                        rodzajPkt = Extension.GetEnumByValueFromXml<KR_RodzajPktu>(element, ref nil, ref bledy,
                            10170, this, nameof(rodzajPkt));
                        break;
                    case "obiektPrzedstawiany2":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            switch (element2.LocalName)
                            {
                                case "BT_ReferencjaDoObiektu":
                                    obiektPrzedstawiany2.Add(new BT_ReferencjaDoObiektu(element2, ref bledy));
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10171), this,
                                        "obiektPrzedstawiany2", element2.Name));
                                    break;
                            }
                        break;
                    case "etykieta":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            switch (element2.LocalName)
                            {
                                case "KR_Etykieta":
                                    // Only one label is kept. If several KR_Etykieta children
                                    // appear, the last one wins.
                                    etykieta = new KR_Etykieta(element2, ref bledy);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10173), this, "etykieta",
                                        element2.Name));
                                    break;
                            }
                        break;
                    case "polozenie":
                        // The whole polozenie element is handed to DirectPosition, which reads the
                        // coordinates from it.
                        polozenie = new GML.Geometry.DirectPosition(element, ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10172), this, "KR_PktWys", element.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Base errors come first, then the errors of each reference and of the label, then one
        /// entry for each missing required field, all in a new list.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (obiektPrzedstawiany2 != null)
            {
                foreach (var o in obiektPrzedstawiany2)
                    bledy.AddRange(o.CheckConstraints(xml));
            }
            if (etykieta != null)
                bledy.AddRange(etykieta.CheckConstraints(xml));

            // The position, label and kind are each required. For example, an object with only a
            // label set adds both 10174 and 10176.
            if (polozenie == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10174), this, "polozenie", ""));
            if(etykieta == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10175), this, "etykieta", ""));
            if (!rodzajPkt.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10176), this, "rodzajPkt", ""));

            return bledy;
        }

        /// <summary>
        /// Unlike the other cartographic classes, this method creates its element directly in the
        /// target namespace instead of renaming the base output. No base gml content is included.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var element = xmlDocument.CreateElement("bt", "KR_PktWys", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");

            // These three are appended without null checks, so their elements are written even
            // when the values are missing. Only the reference list is guarded.
            element.AppendXmlElement("bt:polozenie", polozenie);
            element.AppendXmlElement("bt:etykieta", etykieta);
            element.AppendXmlElement("bt:rodzajPkt", rodzajPkt);
            if (obiektPrzedstawiany2 != null)
            {
                foreach (BT_ReferencjaDoObiektu elem in obiektPrzedstawiany2)
                    element.AppendXmlElement("bt:obiektPrzedstawiany2", elem);
            }
            return element;
        }
        #endregion XML
    }
}
