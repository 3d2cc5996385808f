/*
 * Holds a list of points, builds it from an XML element, checks it and writes it back as a
 * bt:KR_Odnosnik element. The XML constructor turns each child of polozenie into a Point and
 * reports any other child element as an error in the caller's list. CheckConstraints gathers the
 * errors of every point and requires exactly three of them. Geom, Label and ToXml all read the
 * same polozenie list.
 */
using GMLLib;
using GMLLib.GML.Geometry;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{
    public class KR_Odnosnik : IGeom, IToXml
    {
        /// <summary>
        /// The setter can replace this list with null, so every reader checks for null first.
        /// </summary>
        private List<Point> polozenie = new List<Point>();
        private List<Blad> bledy = new List<Blad>();

        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on each call, so adding to it leaves polozenie
                // unchanged.
                GeometryCollection geoms = new GeometryCollection();
                if (polozenie != null)
                {
                    foreach (var g in polozenie)
                        geoms.Add(g);
                }
                return geoms;
            }
        }

        public string Label { get { return ToString(); } }


        public List<Point> Polozenie
        {
            set { polozenie = value; }
            get { return polozenie; }
        }

        /// <summary>
        /// Lista błędów utworzona podczas tworzenia obiektu na podstawie pliku GML
        /// </summary>
        public List<Blad> Bledy { get { return bledy; } }

        public KR_Odnosnik(List<Point> polozenie)
        {
            if (polozenie != null)
                this.polozenie = polozenie;
            else
                polozenie = new List<Point>();
        }

        /// <summary>
        /// Errors go into the caller's list passed by ref, not into Bledy; one gn_nilReason is
        /// shared by all parsed points.
        /// </summary>
        public KR_Odnosnik(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? gn_nilReason = null;

            foreach (var xmlChild in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlChild.LocalName)
                {
                    case "polozenie":
                        {
                            // Each element child of polozenie becomes one Point, in document
                            // order.
                            foreach (var xmlSubChild in xmlChild.ChildNodes.OfType<XmlElement>())
                                this.polozenie.Add(new Point(xmlSubChild, ref gn_nilReason, ref bledy, true, true, true));
                            break;
                        }
                    default:
                        // Any other child element is reported with error 10163 and otherwise
                        // skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10163), this, "KR_Odnosnik", xmlChild.Name));
                        break;
                }
            }
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            if (polozenie != null)
            {
                foreach (var p in polozenie)
                    bledy.AddRange(p.CheckConstraints(xml));
            }
            // For example, two points give error 10164 after any errors from the points
            // themselves; a null list gives it too.
            if (polozenie == null || polozenie.Count != 3)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10164), this, "polozenie", ""));

            
            return bledy; 
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlRoot = xmlDocument.CreateElement("bt", "KR_Odnosnik", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            if (this.polozenie != null)
            {
                foreach (var p in polozenie)
                    xmlRoot.AppendXmlElement("bt:polozenie", p);
            }
            else
                xmlRoot.AppendXmlElement("bt:polozenie");

            return xmlRoot;
        }

        public override string ToString()
        {
            // The WKT of each point is joined with no separator; the result is empty when the list
            // is null or empty.
            string t = "";
            if (Polozenie != null)
            {
                foreach (var p in Polozenie)
                    t += p.ToWKT();
            }
            return t;
        }
    }
}
