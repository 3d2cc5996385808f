/*
 * Collects the segments of a curve in order and writes them as a gml:segments element with one
 * child per segment. Segments can come from ready Segment objects, from LineStrings wrapped as
 * line segments, or from the children of an XML element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Segments : List<Segment>, IToXml
    {
        public Segments()
        {
        }

        public Segments(List<Segment> segments)
        {
            AddRange(segments);
        }

        public Segments(List<LineString> segments)
        {
            this.AddRange(segments.Select(x => new Segment(x)));
        }

        public Segments(XmlElement xmlElement, ref List<Blad> bledy)
        {
            foreach (XmlElement childXmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Only ArcString, LineStringSegment and CircleByCenterPoint children become
                // segments, so Segment's own constructor always gets a name it knows. Any other
                // child adds an error and is skipped.
                switch (childXmlElement.LocalName)
                {
                    case "ArcString":
                    case "LineStringSegment":
                    case "CircleByCenterPoint":
                        Add(new Segment(childXmlElement, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Segments_nieznanyElement), this,
                            "Segment", childXmlElement.Name));
                        break;
                }
            }
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement gmlSegments = xmlDocument.CreateElement("gml", "segments", "http://www.opengis.net/gml/3.2");
            foreach (Segment segment in this)
                gmlSegments.AppendChild(segment.ToXml(xmlDocument));
            return gmlSegments;
        }

        public override string ToString()
        {
            // Each segment's coordinate text is joined with ";" and no spaces.
            return string.Join(";", this.Select(x => x.Coordinates.ToString()));
        }
    }
}
