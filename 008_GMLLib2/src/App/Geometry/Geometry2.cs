/*
 * Base type for the geometry classes. It stores the spatial reference name and dimension, and
 * derives an integer SRID from that name. It builds concrete geometries either from an XML
 * element's local name or from the leading keyword of a WKT string. Text output goes through
 * GetKey, which formats the geometry with WktCodec. XML output takes the inherited element,
 * renames it and adds the reference attributes; subclass overrides that call this one rename it
 * again, so the most-derived name is the one written.
 */
using Temporal;
using GMLLib2.GML;
using App.Localization;
using System;
using System.Globalization;
using System.Xml;

namespace App.Geometry
{
    public abstract class Geometry2 : ObiektGML, ISridProvider
    {
        public abstract PointList Coordinates { get; }

        public abstract PointList AllCoordinates { get; }

        private string srsName;
        private int? srsDimension;

        public abstract Envelope Bound { get; }

        public abstract void LoadFromString(string WktCoordinates);

        public string SrsName { get => srsName; set => srsName = value; }
        public int? SrsDimension { get => srsDimension; set => srsDimension = value; }

        /// <summary>
        /// SRS ID
        /// </summary>
        public int Srid
        {
            // The SRID is not stored but read from srsName: a fixed StringTable substring is
            // removed and the rest is parsed as an integer with NumberStyles.Any under the
            // invariant culture. A null name, or a remainder that does not parse, gives 0 because
            // TryParse leaves srid at 0 on failure. A remainder of " 42 " gives 42, since
            // surrounding whitespace is allowed.
            get
            {
                int srid = 0;
                if (srsName != null)
                    int.TryParse(srsName.Replace(StringTable.GetCachedText393(), StringTable.GetCachedText000()), NumberStyles.Any, CultureInfo.InvariantCulture, out srid);

                return srid;
            }
            // Setting the SRID overwrites srsName entirely with the value passed through a
            // StringTable format string, and the getter reads the SRID back out of that same text.
            set
            {
                srsName = string.Format(StringTable.GetCachedText101(), value);
            }
        }

        public Geometry2(string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId)
        {
            // The gmlId field is not declared here, so it is inherited; it is assigned again with
            // the same value after the base constructor has run.
            this.gmlId = gmlId;
            this.srsName = srsName;
            srsDimension = srsDimensions;
        }

        public Geometry2(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Reads the two reference attributes from the same element that the base constructor
            // received.
            srsName = GmlXmlExtensions.GetAttributeValue(xmlElement, StringTable.CachedText562());
            srsDimension = GmlXmlExtensions.GetAttributeAsInt(xmlElement, StringTable.CachedText563());
        }

        /// <summary>
        /// Dispatches on the element's local name, so any prefix is ignored, and tests names in
        /// order. A null element or an unrecognised name returns null rather than throwing. Point
        /// is qualified with global::Temporal to pick that type over App.Geometry.Point.
        /// </summary>
        public static Geometry2 FromXmlElement(XmlElement xmlElement)
        {
            Geometry2 result = null;
            if (xmlElement != null)
            {
                string name = xmlElement.LocalName;
                if (name == StringTable.CachedText479()) result = new global::Temporal.Point(xmlElement);
                else if (name == StringTable.CachedText564()) result = new SolidGeometry(xmlElement);
                else if (name == StringTable.CachedText481()) result = new LineString(xmlElement);
                else if (name == StringTable.CachedText565()) result = new LinearRing(xmlElement);
                else if (name == StringTable.GetCachedText404()) result = new Envelope(xmlElement);
                else if (name == StringTable.CachedText503()) result = new PolyhedralSurface(xmlElement);
                else if (name == StringTable.CachedText566()) result = new MultiSurface(xmlElement);
                else if (name == StringTable.CachedText486()) result = new PolygonPatch(xmlElement);
                else if (name == StringTable.CachedText502()) result = new Polygon(xmlElement);
                else if (name == StringTable.CachedText482()) result = new CompositeCurve(xmlElement);
                else if (name == StringTable.CachedText567()) result = new MultiCurve(xmlElement);
            }
            return result;
        }

        /// <summary>
        /// WktCoordinates must not be null, because ToUpper is called on it directly. The
        /// upper-cased text is tested against five keyword prefixes in turn, so text matching more
        /// than one takes the first; text matching none returns null.
        /// </summary>
        public static Geometry2 CreateFromText(string WktCoordinates)
        {
            if (WktCoordinates.ToUpper().StartsWith(StringTable.GetCachedText333()))
                return new global::Temporal.Point(WktCoordinates);
            else if (WktCoordinates.ToUpper().StartsWith(StringTable.GetCachedText335()))
                return new LineString(WktCoordinates);
            else if (WktCoordinates.ToUpper().StartsWith(StringTable.GetCachedText337()))
                return new CompositeCurve(WktCoordinates);
            else if (WktCoordinates.ToUpper().StartsWith(StringTable.GetCachedText336()))
                return new PolyhedralSurface(WktCoordinates);
            else if (WktCoordinates.ToUpper().StartsWith(StringTable.GetCachedText338()))
                return new MultiSurface(WktCoordinates);
            else
                return null;
        }

        /// <summary>
        /// GetKey is the single formatting point: ToWkt and ToString both delegate to it, so a
        /// subclass that overrides GetKey changes all three.
        /// </summary>
        public virtual string GetKey() => WktCodec.FormatGeometry(this);

        public string ToWkt() => GetKey();

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // Renames the inherited element into the StringTable namespace. srsName and
            // srsDimension are added only when set, so unset values produce no attribute at all.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText485(), StringTable.GetCachedText027());
            if (srsName != null)
                GmlXmlExtensions.AddAttribute(xmlelement, StringTable.CachedText562(), srsName);
            if (srsDimension.HasValue)
                GmlXmlExtensions.AddAttribute(xmlelement, StringTable.CachedText563(), srsDimension?.ToString());
            return xmlelement;
        }

        public override string ToString() => GetKey();
    }
}
