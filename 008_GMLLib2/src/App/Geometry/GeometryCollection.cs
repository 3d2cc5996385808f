/*
 * A list of geometries that also answers, as one geometry, for coordinates, SRID, bounds, WKT and
 * XML. Coordinate lists and the bound are folded from the members in list order, skipping null
 * entries, and the SRID comes from the first member that has one. WKT text is appended through
 * WktCodec, and output goes back through WktCodec or as an XML collection element with one wrapper
 * per member.
 */
using Temporal;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Xml;

namespace App.Geometry
{
    public class GeometryCollection : List<Geometry2>, IXmlExportable, ISridProvider
    {
        public GeometryCollection() { }

        public GeometryCollection(string WktGeometry) : this() => AddFromString(WktGeometry);

        /// <summary>
        /// Concatenates each member's Coordinates in list order, skipping null members and members
        /// that return null; an empty collection gives an empty list.
        /// </summary>
        public PointList Coordinates
        {
            get
            {
                PointList list = new PointList();
                foreach (var item in this)
                    if (item?.Coordinates != null)
                        list.AddRange(item.Coordinates);
                return list;
            }
        }

        /// <summary>
        /// Same folding as Coordinates but over AllCoordinates, so points a member leaves out of
        /// Coordinates are included here.
        /// </summary>
        public PointList AllCoordinates
        {
            get
            {
                PointList list = new PointList();
                foreach (var item in this)
                    if (item?.AllCoordinates != null)
                        list.AddRange(item.AllCoordinates);
                return list;
            }
        }

        /// <summary>
        /// The first non-zero SRID in list order wins, and members with differing SRIDs are not
        /// compared. Returns 0 when the list is empty or no member has an SRID.
        /// </summary>
        public int Srid
        {
            get
            {
                foreach (Geometry2 item in this)
                    if (item != null && item.Srid != 0)
                        return item.Srid;
                return 0;
            }
        }

        /// <summary>
        /// Takes the min and max of member bounds in X and Y only. Members (0,0)-(2,1) and
        /// (1,-1)-(3,4) give (0,-1)-(3,4). An empty or all-null collection returns lower corner
        /// (MaxValue, MaxValue) and upper corner (MinValue, MinValue).
        /// </summary>
        public Temporal.Envelope Bound
        {
            get
            {
                double xmax = double.MinValue;
                double ymax = double.MinValue;
                double xmin = double.MaxValue;
                double ymin = double.MaxValue;

                foreach (Geometry2 item in this)
                {
                    if (item != null)
                    {
                        Temporal.Envelope bound = item.Bound;
                        xmin = Math.Min(xmin, bound.LowerCorner.X);
                        ymin = Math.Min(ymin, bound.LowerCorner.Y);
                        xmax = Math.Max(xmax, bound.UpperCorner.X);
                        ymax = Math.Max(ymax, bound.UpperCorner.Y);
                    }
                }
                return new Temporal.Envelope(new Position(xmin, ymin), new Position(xmax, ymax));
            }
        }

        /// <summary>
        /// The parsed geometries are added after any already present; nothing is cleared first.
        /// </summary>
        public void AddFromString(string WktGeometry)
        {
            GeometryCollection list = WktCodec.ParseGeometryList(WktGeometry);
            foreach (Geometry2 item in list)
                Add(item);
        }

        public string GetKey() => WktCodec.FormatGeometries(this);

        /// <summary>
        /// Each non-null item is wrapped in its own member element inside the collection element. An empty
        /// collection still yields the outer element, with no children.
        /// </summary>
        public XmlElement ToXmlElement(XmlDocument document)
        {
            // The outer element and each member wrapper share the same StringTable prefix and
            // namespace; only their local names differ.
            XmlElement geometryElement = document.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText484(), StringTable.GetCachedText027());
            if (Count > 0)
            {
                foreach (Geometry2 geometryMember in this)
                {
                    if (geometryMember == null)
                        continue;
                    XmlElement geometryElementMember = document.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText485(), StringTable.GetCachedText027());
                    geometryElementMember.AppendChild(geometryMember.ToXmlElement(document));
                    geometryElement.AppendChild(geometryElementMember);
                }
            }
            return geometryElement;
        }

        public override string ToString() => GetKey();
    }
}
