/*
 * Text annotation feature: a required text id, optional text, font and code, and one or more
 * primitive geometries that place the text. It can be built from values or parsed from XML child
 * elements. Parsing errors are collected straight into the inherited bledy list. CheckConstraints
 * adds the rules that the id and at least one geometry must be present. ToXml renames the base
 * gml:Obiekt node to bt:KR_Opis and always writes the id and geometry elements, even when they are
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    ///     Klasa opisu tekstowego
    /// </summary>
    public class KR_Opis : GML.FeatureMember, GML.Geometry.IGeom, IToXml, IKarto
    {
        private List<GML.Geometry.GM_Primitive> geometriaKarto = new List<GML.Geometry.GM_Primitive>();
        private KR_KrojPisma czcionka;
        private string idOpisu;
        private string kodKarto;
        private string opis;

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
        
        /// <summary>
        /// Each primitive is added through an as-cast to GM_Object. The result is a new collection
        /// on each read, and it is null only when the list itself is null.
        /// </summary>
        public GML.Geometry.GeometryCollection Geom
        {
            get
            {
                var result = new GML.Geometry.GeometryCollection();
                if (geometriaKarto != null)
                {
                    foreach (GML.Geometry.GM_Primitive obiekt in geometriaKarto)
                        result.Add(obiekt as GML.Geometry.GM_Object);
                    return result;
                }
                return null;
            }
        }


        public string Label
        {
            get { return Id; }
        }


        #region Properties
        /// <summary>
        ///     Właściwość, która określa wartość atrybutu czcionka typu KR_KrojPisma klasy KR_Opis
        /// </summary>
        public KR_KrojPisma Czcionka
        {
            get { return czcionka; }
            set { czcionka = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu geometriaKarto typu GM_Primitive klasy KR_Opis
        /// </summary>
        public List<GML.Geometry.GM_Primitive> GeometriaKarto
        {
            get { return geometriaKarto; }
            set
            {
                // Null is replaced with an empty list, so the Count check in CheckConstraints
                // always has a list to read.
                if (value == null) value = new List<GML.Geometry.GM_Primitive>();
                geometriaKarto = value;
            }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu idOpisu typu string klasy KR_Opis
        /// </summary>
        public string IdOpisu
        {
            get { return idOpisu; }
            set { idOpisu = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu kodKarto typu string klasy KR_Opis
        /// </summary>
        public string KodKarto
        {
            get { return kodKarto; }
            set { kodKarto = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu opis typu string klasy KR_Opis
        /// </summary>
        public string Opis
        {
            get { return opis; }
            set { opis = value; }
        }
        #endregion Properties

        /// <summary>
        ///     Konstruktor, w którym parametrami są wszystkie dostępne właściwości
        /// </summary>
        public KR_Opis(string gmlId, List<GML.Geometry.GM_Primitive> geometriaKarto, KR_KrojPisma czcionka = null,
            string idOpisu = null, string kodKarto = null, string opis = null)
        {
            this.gmlId = gmlId;
            this.czcionka = czcionka;
            if (geometriaKarto != null) this.geometriaKarto = geometriaKarto;
            else this.geometriaKarto = new List<GML.Geometry.GM_Primitive>();
            this.idOpisu = idOpisu;
            this.kodKarto = kodKarto;
            this.opis = opis;
        }

        #region XML
        /// <summary>
        /// This constructor does not take an error list from the caller. No local list is declared,
        /// so every ref bledy here refers to the inherited field. Repeated single-valued elements
        /// overwrite earlier ones, while geometry elements accumulate.
        /// </summary>
        public KR_Opis(XmlElement xmlElement)
        {
            NilReason? nil = null;
            gmlId = Extension.GetAttributeFromXml(xmlElement, "gml:id", ref bledy);
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "czcionka":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            switch (element2.LocalName)
                            {
                                case "KR_KrojPisma":
                                    czcionka = new KR_KrojPisma(element2, ref bledy);
                                    break;
                                default:
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53000), this, "czcionka", element2.Name));
                                    break;
                            }
                        break;
                    case "geometriaKarto":
                        foreach (var element2 in element.ChildNodes.OfType<XmlElement>())
                            geometriaKarto.Add(GML.Geometry.GM_Primitive.Create(element2, ref nil, ref bledy, true, true, false));
                        break;
                    case "idOpisu":
                        idOpisu = Extension.GetStringFromXml(element, ref nil, ref bledy);
                        break;
                    case "kodKarto":
                        kodKarto = Extension.GetStringFromXml(element, ref nil, ref bledy);
                        break;
                    case "opis":
                        opis = Extension.GetStringFromXml(element, ref nil, ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53001), this, "KR_Opis", element.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Base errors come first, then font and geometry errors, then the presence and
        /// empty-string rules of this class, all in a new list.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (czcionka != null)
                bledy.AddRange(czcionka.CheckConstraints(xml));
            if (geometriaKarto != null)
            {
                foreach (GML.Geometry.GM_Primitive o in geometriaKarto)
                    bledy.AddRange(o.CheckConstraints(xml));
            }

            // At least one geometry is required. An empty list adds entry 53002, in addition to
            // any errors reported by the geometries themselves.
            if (geometriaKarto.Count < 1)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53002), this, "geometriaKarto", ""));
            // A missing id and an empty id are reported under different catalogue entries, 53003
            // and 53004, so a caller can tell them apart.
            if (idOpisu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53003), this, "idOpisu", ""));
            if (idOpisu != null && idOpisu == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53004), this, "idOpisu", ""));
            if (kodKarto != null && kodKarto == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53005), this, "kodKarto", ""));
            if (opis != null && opis == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(53006), this, "opis", ""));

            return bledy;
        }

        /// <summary>
        /// The base output's gml:Obiekt node is renamed to bt:KR_Opis, and the children are
        /// appended in the order id, text, font, geometry, code.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument,migrateMode);

            //renaming to this class name
            XmlElement element1 = (XmlElement)element.GetElementsByTagName("gml:Obiekt")[0];
            element1 = (XmlElement)element1.RenameNode("bt:KR_Opis", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");

            // The id is written even when it is null, so the element is present in the output
            // either way.
            element1.AppendXmlElement("bt:idOpisu", idOpisu);
            if (opis != null)
                element1.AppendXmlElement("bt:opis", opis);
            if (czcionka != null)
                element1.AppendXmlElement("bt:czcionka", czcionka);
            // With no geometries, a single empty bt:geometriaKarto element is still written, so
            // the required element always appears in the output.
            if (geometriaKarto != null && geometriaKarto.Count > 0)
            {
                foreach (GML.Geometry.GM_Primitive elem in geometriaKarto)
                    element1.AppendXmlElement("bt:geometriaKarto", elem);
            }
            else
                element1.AppendXmlElement("bt:geometriaKarto");
            if (kodKarto != null)
                element1.AppendXmlElement("bt:kodKarto", kodKarto);

            return element;
        }

        #endregion XML
    }
}
